// The host's part: the game loads, the loader starts the plug-in, the engine steps sprint effects.
#:project ../src/AlignRexHurtbox.csproj
#:property PublishAot=false
using Prototype;
using RoR2;
using UnityEngine;

RoR2Content.Survivors.Treebot.survivorIndex = (SurvivorIndex)1;
SurvivorCatalog.bodyIndices = [0, (BodyIndex)7];
new AlignRexHurtbox().Awake();
RoR2Application.onLoad();
foreach ((string name, int body, bool sprinting) in new[] { ("REX", 7, true), ("REX", 7, false), ("other", 3, true) })
{
    CapsuleCollider capsule = new CapsuleCollider { height = 3, center = Vector3.down };
    new SprintEffectController { characterBody = new CharacterBody { bodyIndex = (BodyIndex)body, isSprinting = sprinting, mainHurtBox = new HurtBox { collider = capsule } } }.FixedUpdate();
    System.Console.WriteLine($"{name} sprinting={sprinting} centre.y={capsule.center.y}");
}
