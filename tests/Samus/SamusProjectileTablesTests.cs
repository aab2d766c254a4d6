/*
 * Checks Samus projectile tables. Each kind's animations start and reach a frame, sample kinds
 * read their damage, and two trail lookups find nothing. Charge flare placements are extracted
 * from a test cartridge and read back for one turning aim. The flare test writes a counting run of
 * words, runs the extractor, loads its bytes back as a file and reads one placement.
 */
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Tests.AssetExtraction;

namespace SuperMetroid.Tests.Samus;

public class SamusProjectileTablesTests
{
    [Fact]
    public void EveryProjectileKindStartsAnAnimationThatShowsAFrame()
    {
        // Every enum value is tried, so a kind whose animation segment never reaches a frame fails
        // here.
        foreach (var kind in Enum.GetValues<SamusProjectileKind>())
        {
            foreach (var segment in SamusProjectileKinds.Animations(kind))
                Assert.NotNull(SamusProjectilePlayback.Start(segment)!.StepToNewFrame());
        }

        Assert.Null(SamusProjectilePlayback.Start(null));
    }

    [Fact]
    public void AProjectileDamageIsItsBeamsShotTripledWhenChargedOrItsOwnNumber()
    {
        Assert.Equal(20, SamusProjectileDamage.Read(SamusProjectileKind.UnchargedPower));
        Assert.Equal(750, SamusProjectileDamage.Read(SamusProjectileKind.ChargedPlasmaWave));
        Assert.Equal(300, SamusProjectileDamage.Read(SamusProjectileKind.SuperMissileLink));
        Assert.Equal(30, SamusProjectileDamage.Read(SamusProjectileKind.Bomb));
    }

    [Fact]
    public void AShotFindsItsTrailListOrNone()
    {
        // Charged Plasma plus Wave facing right has no trail list at all.
        Assert.Null(ProjectileTrailPlacements.List(ProjectileTrailFamilyGroup.Charged, SamusBeamCombination.PlasmaWave, SamusProjectileDirection.Right));
        var pair = ProjectileTrailPlacements.SpazerAttackTrailingPairList(SamusProjectileDirection.UpLeft);
        // The up-left Spazer pair list exists but gives no start for the power-up frame.
        Assert.Null(ProjectileTrailPlacements.Start(pair, SamusProjectileFrameId.PowerUp));
    }

    [Fact]
    public void AChargedBeamFlareWhileTurningTakesTheRowsAfterTheTenMuzzleRows()
    {
        // Word k of the run from $90:C1A8 holds k: the standing X table starts at word 0 and its Y
        // table at word 13, so a turn holding the aim down reads words 12 and 25.
        var cartridge = new TestCartridge(0x20);
        // Each of the 46 words holds its own index, so a value read back names the word it came
        // from.
        for (int word = 0; word < 46; word++)
            cartridge.Words(0x90, 0xC1A8 + word * 2, (ushort)word);

        // The extractor's bytes go through Load as a stream, so the file format is read back as
        // well as written.
        var placements = ChargeFlarePlacementFile.Load(new MemoryStream(ChargeFlarePlacementExtractor.Extract(cartridge.Bus())));

        Assert.Equal(Offset16<RoomPixels>.Of(12, 25), new SamusFlareAim.WhileTurning(SamusTurningAim.Down).PlacedBy(placements, false));
    }
}
