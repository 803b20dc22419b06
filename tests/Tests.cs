#:package xunit.v3@4.0.3
#:project ../src/AlignRexHurtbox.csproj
#:property PublishAot=false
using Prototype;
using RoR2;
using UnityEngine;
using Xunit;

public class AlignTests
{
    static AlignTests()
    {
        RoR2Content.Survivors.Treebot.survivorIndex = (SurvivorIndex)1;
        SurvivorCatalog.bodyIndices = [0, (BodyIndex)7];
        new AlignRexHurtbox().Awake();
        RoR2Application.onLoad();
    }

    static float Step(int body, bool sprinting, Collider? other = null)
    {
        CapsuleCollider capsule = new CapsuleCollider { height = 3, center = Vector3.down };
        new SprintEffectController { characterBody = new CharacterBody { bodyIndex = (BodyIndex)body, isSprinting = sprinting, mainHurtBox = new HurtBox { collider = other ?? capsule } } }.FixedUpdate();
        return capsule.center.y;
    }

    [Fact]
    public void LowersRexOnFirstExitAndRecentresOnLater()
    {
        Assert.Equal(-2f, Step(7, true));
        Assert.Equal(0f, Step(7, false));
    }

    [Fact]
    public void LeavesOtherBodiesAndCollidersAlone()
    {
        Assert.Equal(-1f, Step(3, true));
        Step(7, true, new Collider());
    }
}
