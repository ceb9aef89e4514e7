using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DordeRo.Interop32
{
    [ComImport]
    [Guid("F4A4A6BF-9516-4F24-8E5A-E2DA63EDB8E6")]
    [TypeIdentifier]
    public interface IDorvovan
    {
        /// <summary>
        /// Dispatch ids must match the component's type library; changing them calls a different
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int extractCurrentFileToFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFilePathDestination);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        int getFilePackageEncryptionStatus(out bool bFilePackageEncryptionEnabled);

        /// <summary>
        /// The password goes in as a BSTR, and the contents come back as a BSTR in the out string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        int openAndGetFilePackage([MarshalAs(UnmanagedType.BStr)] string bstrFilePackagePath,
                                  [MarshalAs(UnmanagedType.BStr)] string bstrPassword,
                                  [MarshalAs(UnmanagedType.BStr)] out string bstrFileContentsData);
    }
}
