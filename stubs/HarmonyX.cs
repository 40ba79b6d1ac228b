// Stand-in for HarmonyX's Harmony.CreateAndPatchAll(Assembly, string), which the Lib.Harmony package
// lacks: the same call written over Lib.Harmony's real PatchAll, as a static extension member so that
// the plug-in's call stands unchanged.
using System.Reflection;

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        extension(Harmony)
        {
            /// <summary>Applies every Harmony patch class of the assembly under the given id.</summary>
            public static Harmony CreateAndPatchAll(Assembly assembly, string harmonyInstanceId)
            {
                var harmony = new Harmony(harmonyInstanceId);
                harmony.PatchAll(assembly);
                return harmony;
            }
        }
    }
}
