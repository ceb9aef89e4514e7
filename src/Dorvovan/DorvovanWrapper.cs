using System;
using System.Runtime.InteropServices;

using DordeRo.Interop32;

namespace Dorvovan
{
    /// <summary>
    /// Callers work through this interface so the same code runs against either the 32-bit or the
    /// 64-bit component.
    /// </summary>
    public interface IEncateWrapper
    {
        void extractCurrentFileToFile(string filePath);
        int openAndGetFilePackage(string upgradeFilePath, string cstrEncUUID, out string fileContent);
        void getFilePackageEncryptionStatus(out bool encrypted);
    }

    internal class DorvovanWrapper : IEncateWrapper
    {
        /// <summary>
        /// The object is created with the wrapper, so constructing a wrapper throws if the 32-bit
        /// class is not registered.
        /// </summary>
        readonly DordeRo.Interop32.Dorvovan _dorvovan =
        (DordeRo.Interop32.Dorvovan)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("143DF7EB-75CC-4709-B70A-56097EEDED22")));

        public void extractCurrentFileToFile(string filePath)
        {
            // A failure in the HRESULT-style int returned by the component is thrown here.
            Marshal.ThrowExceptionForHR(_dorvovan.extractCurrentFileToFile(filePath));
        }

        public int openAndGetFilePackage(string upgradeFilePath, string cstrEncUuid, out string fileContent)
        {
            // The second argument is passed to the component as the package password.
            return _dorvovan.openAndGetFilePackage(upgradeFilePath, cstrEncUuid, out fileContent);
        }

        public void getFilePackageEncryptionStatus(out bool encrypted)
        {
            _dorvovan.getFilePackageEncryptionStatus(out encrypted);
        }
    }
}
