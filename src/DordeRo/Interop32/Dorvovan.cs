using System.Runtime.InteropServices;

namespace DordeRo.Interop32
{
    /// <summary>
    /// Declares no members of its own; all come from IDorvovan, as in the 64-bit build.
    /// </summary>
    [ComImport]
    [Guid("F4A4A6BF-9516-4F24-8E5A-E2DA63EDB8E6")]
    [TypeIdentifier]
    public interface Dorvovan : IDorvovan
    {
    }
}
