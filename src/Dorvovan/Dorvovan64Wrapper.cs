using System;
using System.Runtime.InteropServices;

using DordeRo.Interop64;

namespace Dorvovan
{
    internal class Dorvovan64Wrapper : IEncateWrapper
    {
        /// <summary>
        /// Uses a different CLSID from the 32-bit wrapper; each wrapper must match the interop
        /// namespace it casts to.
        /// </summary>
        readonly DordeRo.Interop64.Dorvovan _dorvovan64 =
        (DordeRo.Interop64.Dorvovan)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("BD0CA767-08DE-49B6-87C7-73CEEA05AF2B")));

        public void extractCurrentFileToFile(string filePath)
        {
            Marshal.ThrowExceptionForHR(_dorvovan64.extractCurrentFileToFile(filePath));
        }

        public int openAndGetFilePackage(string upgradeFilePath, string cstrEncUuid, out string fileContent)
        {
            return _dorvovan64.openAndGetFilePackage(upgradeFilePath, cstrEncUuid, out fileContent);
        }

        public void getFilePackageEncryptionStatus(out bool encrypted)
        {
            _dorvovan64.getFilePackageEncryptionStatus(out encrypted);
        }
    }
}
