using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DordeRo.Interop64
{
    [ComImport]
    [Guid("02321A07-85C9-11D5-A38C-0060B0FB015A")]
    [TypeIdentifier]
    public interface IDorvovan
    {
        /// <summary>
        /// These dispatch ids mirror the 32-bit interface, so one wrapper shape serves both builds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int extractCurrentFileToFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFilePathDestination);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        int getFilePackageEncryptionStatus(out bool bFilePackageEncryptionEnabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        int openAndGetFilePackage([MarshalAs(UnmanagedType.BStr)] string bstrFilePackagePath,
                                  [MarshalAs(UnmanagedType.BStr)] string bstrPassword,
                                  [MarshalAs(UnmanagedType.BStr)] out string bstrFileContentsData);
    }
}
