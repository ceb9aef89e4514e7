using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using ICSharpCode.SharpZipLib.Zip;
using Stubs;
using Xunit;

namespace Dorvovan.Tests
{
    public class DorvovanWrapperTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, which
        /// Dispose deletes afterwards.
        /// </summary>
        readonly string _folder = Directory.CreateTempSubdirectory().FullName;
        readonly IEncateWrapper _wrapper;

        public DorvovanWrapperTests()
        {
            ComponentRegistration.Register();
            _wrapper = DorvovanWrapperFactory.CreateDorvovanWrapper();
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        string Package(string password, string text)
        {
            // A GUID file name keeps several packages made in one test from overwriting each
            // other.
            string path = Path.Combine(_folder, Guid.NewGuid() + ".zip");
            // A null password writes an unencrypted entry. Disposing the stream finishes the
            // archive before the path is returned.
            using(var package = new ZipOutputStream(File.Create(path)) { Password = password })
            {
                package.PutNextEntry(new ZipEntry("notes.txt"));
                package.Write(Encoding.UTF8.GetBytes(text));
            }
            return path;
        }

        [Fact]
        public void FactoryGivesThe64BitWrapperInA64BitProcess()
        {
            // This holds only when the tests run in a 64-bit process.
            Assert.IsType<Dorvovan64Wrapper>(_wrapper);
        }

        [Fact]
        public void OpenGivesTheContentsForThePasswordAndAStatusForAWrongOne()
        {
            string path = Package("secret", "grüße");
            Assert.Equal(0, _wrapper.openAndGetFilePackage(path, "secret", out string contents));
            Assert.Equal("grüße", contents);
            // A failed open must give null contents, not the text of the earlier successful open.
            Assert.NotEqual(0, _wrapper.openAndGetFilePackage(path, "wrong", out contents));
            Assert.Null(contents);
        }

        [Fact]
        public void EncryptionStatusTellsEncryptedFromPlainPackages()
        {
            _wrapper.openAndGetFilePackage(Package("secret", "a"), "secret", out _);
            _wrapper.getFilePackageEncryptionStatus(out bool encrypted);
            Assert.True(encrypted);
            // A password given for a plain package must not stop it from opening.
            _wrapper.openAndGetFilePackage(Package(null, "a"), "any", out _);
            _wrapper.getFilePackageEncryptionStatus(out encrypted);
            Assert.False(encrypted);
        }

        [Fact]
        public void ExtractWritesTheCurrentFileToThePathAndThrowsAFailedStatus()
        {
            string destination = Path.Combine(_folder, "notes.txt");
            // With no package open yet, both wrappers throw instead of returning the failed
            // status.
            Assert.Throws<COMException>(() => _wrapper.extractCurrentFileToFile(destination));
            Assert.Throws<COMException>(() => new DorvovanWrapper().extractCurrentFileToFile(destination));
            _wrapper.openAndGetFilePackage(Package("secret", "notes"), "secret", out _);
            _wrapper.extractCurrentFileToFile(destination);
            Assert.Equal("notes", File.ReadAllText(destination));
        }

        [Fact]
        public void The32BitWrapperOpensAPackage()
        {
            Assert.Equal(0, new DorvovanWrapper().openAndGetFilePackage(Package("secret", "x86"), "secret", out string contents));
            Assert.Equal("x86", contents);
        }
    }
}
