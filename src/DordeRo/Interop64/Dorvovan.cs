using System.Runtime.InteropServices;

namespace DordeRo.Interop64
{
    /// <summary>
    /// Declares no members of its own; all come from IDorvovan, as in the 32-bit build.
    /// </summary>
    [ComImport]
    [Guid("02321A07-85C9-11D5-A38C-0060B0FB015A")]
    [TypeIdentifier]
    public interface Dorvovan : IDorvovan
    {
    }
}
