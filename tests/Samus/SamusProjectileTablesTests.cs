using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Tests.Samus;

public class SamusProjectileTablesTests
{
    [Fact]
    public void EveryProjectileKindStartsAnAnimationThatShowsAFrame()
    {
        foreach (var kind in Enum.GetValues<SamusProjectileKind>())
        {
            // Each segment of each kind must show a frame on its first step; a segment that starts
            // blank fails here.
            foreach (var segment in SamusProjectileKinds.Animations(kind))
                Assert.NotNull(SamusProjectilePlayback.Start(segment)!.StepToNewFrame());
        }

        // A missing segment gives no playback instead of throwing.
        Assert.Null(SamusProjectilePlayback.Start(null));
    }

    [Fact]
    public void AProjectileDamageIsItsBeamsShotTripledWhenChargedOrItsOwnNumber()
    {
        // A charged shot is its beam's shot tripled, so 750 means a 250 shot; bombs and missiles
        // carry their own number.
        Assert.Equal(20, SamusProjectileDamage.Read(SamusProjectileKind.UnchargedPower));
        Assert.Equal(750, SamusProjectileDamage.Read(SamusProjectileKind.ChargedPlasmaWave));
        Assert.Equal(300, SamusProjectileDamage.Read(SamusProjectileKind.SuperMissileLink));
        Assert.Equal(30, SamusProjectileDamage.Read(SamusProjectileKind.Bomb));
    }

    [Fact]
    public void AShotFindsItsTrailListOrNone()
    {
        Assert.Null(ProjectileTrailPlacements.List(ProjectileTrailFamilyGroup.Charged, SamusBeamCombination.PlasmaWave, SamusProjectileDirection.Right));
        var pair = ProjectileTrailPlacements.SpazerAttackTrailingPairList(SamusProjectileDirection.UpLeft);
        // A frame with no placement in the list gives null rather than throwing.
        Assert.Null(ProjectileTrailPlacements.Start(pair, SamusProjectileFrameId.PowerUp));
    }
}
