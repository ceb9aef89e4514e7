// Stand-in for the COM component, both builds: a file package is a zip archive, with or without a
// password, whose first entry is the current file.
using System;
using System.IO;
using System.Text;

using ICSharpCode.SharpZipLib.Zip;

namespace Stubs
{
    public class PackageComponent
    {
        const int E_FAIL = unchecked((int)0x80004005);

        byte[] _currentFile;
        bool _encrypted;

        public virtual int extractCurrentFileToFile(string bstrFilePathDestination)
        {
            if(_currentFile == null)
            {
                return E_FAIL;
            }
            File.WriteAllBytes(bstrFilePathDestination, _currentFile);
            return 0;
        }

        public virtual int getFilePackageEncryptionStatus(out bool bFilePackageEncryptionEnabled)
        {
            bFilePackageEncryptionEnabled = _encrypted;
            return 0;
        }

        public virtual int openAndGetFilePackage(string bstrFilePackagePath, string bstrPassword, out string bstrFileContentsData)
        {
            bstrFileContentsData = null;
            _currentFile = null;
            _encrypted = false;
            try
            {
                using(var package = new ZipFile(bstrFilePackagePath) { Password = bstrPassword })
                using(var contents = new MemoryStream())
                {
                    ZipEntry current = package[0];
                    package.GetInputStream(current).CopyTo(contents);
                    _encrypted = current.IsCrypted;
                    _currentFile = contents.ToArray();
                }
            }
            catch(Exception e) when(e is IOException || e is ZipException)
            {
                return E_FAIL;
            }
            bstrFileContentsData = Encoding.UTF8.GetString(_currentFile);
            return 0;
        }
    }
}
