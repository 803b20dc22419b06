// Stand-in for the mod loader's Harmony fork: its two calls, handed on to Lib.Harmony.
namespace HarmonyLib
{
    public static class HarmonyFork
    {
        extension(Harmony)
        {
            public static void CreateAndPatchAll(System.Type type) => new Harmony(type.FullName).CreateClassProcessor(type).Patch();
        }

        extension(Transpilers)
        {
            public static CodeInstruction EmitDelegate<T>(T action) where T : System.Delegate => CodeInstruction.CallClosure(action);
        }
    }
}
