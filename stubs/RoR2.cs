// Stand-in for the game (RoR2): its load event, catalog, bodies and sprint effect.
using UnityEngine;

namespace RoR2
{
    public enum BodyIndex { }

    public enum SurvivorIndex { }

    public class SurvivorDef
    {
        public SurvivorIndex survivorIndex;
    }

    public static class RoR2Content
    {
        public static class Survivors
        {
            public static SurvivorDef Treebot = new SurvivorDef();
        }
    }

    public static class RoR2Application
    {
        public static System.Action onLoad;
    }

    public static class SurvivorCatalog
    {
        public static BodyIndex[] bodyIndices;

        public static BodyIndex GetBodyIndexFromSurvivorIndex(SurvivorIndex survivorIndex)
        {
            return bodyIndices[(int)survivorIndex];
        }
    }

    public class HurtBox
    {
        public Collider collider;
    }

    public class CharacterBody
    {
        public BodyIndex bodyIndex;
        public HurtBox mainHurtBox;
        public bool isSprinting;
    }

    public class SprintEffectController
    {
        public CharacterBody characterBody;
        public bool playing;

        public void FixedUpdate()
        {
            if (characterBody.isSprinting)
            {
                playing = true;
                return;
            }

            playing = false;
        }
    }
}
