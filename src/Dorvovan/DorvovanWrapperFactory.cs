using System;

namespace Dorvovan
{
    public class DorvovanWrapperFactory
    {
        public static IEncateWrapper CreateDorvovanWrapper()
        {
            // A COM server can only be loaded in-process when its bitness matches the process, so
            // a 64-bit process needs the 64-bit component.
            if(Environment.Is64BitProcess)
            {
                return new Dorvovan64Wrapper();
            }
            return new DorvovanWrapper();
        }
    }
}
