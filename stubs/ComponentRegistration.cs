// Stand-in for the Windows COM class registration of the component's two builds, which these
// machines lack: Register() makes Marshal.GetTypeFromCLSID answer each build's CLSID with a class
// that derives from PackageComponent and implements that build's coclass interface.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

using HarmonyLib;

namespace Stubs
{
    public static class ComponentRegistration
    {
        static readonly Dictionary<Guid, Type> _classes = new Dictionary<Guid, Type>();

        public static void Register()
        {
            lock(_classes)
            {
                if(_classes.Count > 0)
                {
                    return;
                }
                // The library's [TypeIdentifier] interop types can't be named in source here.
                Assembly library = typeof(Dorvovan.IEncateWrapper).Assembly;
                ModuleBuilder module = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("ComClasses"), AssemblyBuilderAccess.Run)
                    .DefineDynamicModule("ComClasses");
                foreach(var (clsid, coclass) in new[] { ("143DF7EB-75CC-4709-B70A-56097EEDED22", "DordeRo.Interop32.Dorvovan"),
                                                        ("BD0CA767-08DE-49B6-87C7-73CEEA05AF2B", "DordeRo.Interop64.Dorvovan") })
                {
                    TypeBuilder type = module.DefineType(coclass + "Class", TypeAttributes.Public, typeof(PackageComponent),
                        new[] { library.GetType(coclass, true) });
                    type.DefineDefaultConstructor(MethodAttributes.Public);
                    _classes[new Guid(clsid)] = type.CreateType();
                }
                new Harmony(typeof(ComponentRegistration).FullName).Patch(
                    typeof(Marshal).GetMethod(nameof(Marshal.GetTypeFromCLSID), new[] { typeof(Guid) }),
                    prefix: new HarmonyMethod(typeof(ComponentRegistration), nameof(GetTypeFromCLSID)));
            }
        }

        static bool GetTypeFromCLSID(Guid clsid, ref Type __result)
        {
            return !_classes.TryGetValue(clsid, out __result);
        }
    }
}
