/*
 * Once the game finishes loading, this plugin patches SprintEffectController.FixedUpdate so that a
 * call is inserted before each return. Each call passes the controller to a local function that
 * moves the center of the body's capsule hurtbox, but only for the Treebot body. The first return
 * lowers the capsule and the later ones put it back at the origin.
 */
using BepInEx;
using HarmonyLib;
using RoR2;
using System.Collections.Generic;
using System.Reflection.Emit;
using UnityEngine;

namespace Prototype
{
    [BepInPlugin(identifier, "AlignRexHurtbox", version)]
    public class AlignRexHurtbox : BaseUnityPlugin
    {
        public const string identifier = "prototype.rex.hurtbox";
        public const string version = "0.1.0";

        public void Awake()
        {
            // Patching waits for onLoad, so the transpiler and its catalog lookup run only after
            // loading; CreateAndPatchAll finds Patch by its Harmony attributes.
            RoR2Application.onLoad += () => Harmony.CreateAndPatchAll(GetType());
        }

        [HarmonyPatch(typeof(SprintEffectController), "FixedUpdate"), HarmonyTranspiler]
        static IEnumerable<CodeInstruction> Patch(IEnumerable<CodeInstruction> code)
        {
            // The index is read once, when the transpiler runs, and the local functions capture
            // it.
            BodyIndex index = SurvivorCatalog.GetBodyIndexFromSurvivorIndex(RoR2Content.Survivors.Treebot.survivorIndex);

            void Recentre(SprintEffectController controller)
            {
                Align(controller, Vector3.zero);
            }

            void Realign(SprintEffectController controller)
            {
                // Align scales this by capsule height: a height of 3 gives a center of (0, -2, 0).
                Align(controller, Vector3.down / 1.5f);
            }

            void Align(SprintEffectController controller, Vector3 offset)
            {
                CharacterBody body = controller.characterBody;

                // Any other body, or a main hurtbox that is not a capsule, is left unchanged.
                if (body.bodyIndex == index && body.mainHurtBox.collider is CapsuleCollider capsule)
                    capsule.center = capsule.height * offset;
            }

            bool add = false;
            // Only the first return in FixedUpdate gets Realign; every later return gets Recentre,
            // so the order of the returns in the method decides which exit lowers and which
            // recentres the capsule.
            foreach (CodeInstruction instruction in code)
            {
                if (instruction.opcode == OpCodes.Ret)
                {
                    if (add)
                    {
                        // Ldarg_0 pushes the controller instance as the delegate's argument.
                        yield return new CodeInstruction(OpCodes.Ldarg_0);
                        yield return Transpilers.EmitDelegate<System.Action<SprintEffectController>>(Recentre);
                    }
                    else
                    {
                        add = true;

                        yield return new CodeInstruction(OpCodes.Ldarg_0);
                        yield return Transpilers.EmitDelegate<System.Action<SprintEffectController>>(Realign);
                    }
                }

                // The original instruction comes after any inserted call, so the method still
                // returns as before.
                yield return instruction;
            }
        }
    }
}
