using System;

using Dorvovan;
using Stubs;

namespace Example
{
    static class Program
    {
        static int Main(string[] args)
        {
            // Three arguments are required: package path, password and destination path.
            if(args.Length < 3)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- PACKAGE PASSWORD DESTINATION");
                // Exit code 2 marks a usage error, kept apart from 1, which marks a failed open.
                return 2;
            }
            ComponentRegistration.Register();
            IEncateWrapper wrapper = DorvovanWrapperFactory.CreateDorvovanWrapper();
            int status = wrapper.openAndGetFilePackage(args[0], args[1], out string contents);
            if(status != 0)
            {
                // A nonzero status prints as eight hex digits, e.g. -2147467259 prints as
                // 0x80004005.
                Console.Error.WriteLine("status 0x" + status.ToString("X8"));
                return 1;
            }
            Console.WriteLine(contents);
            wrapper.getFilePackageEncryptionStatus(out bool encrypted);
            Console.WriteLine("encrypted: " + encrypted);
            wrapper.extractCurrentFileToFile(args[2]);
            return 0;
        }
    }
}
