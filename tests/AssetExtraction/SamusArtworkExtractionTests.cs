using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.AssetExtraction;

public class SamusArtworkExtractionTests
{
    [Fact]
    public void BeamPalettesAreReadPerCombinationAndTheSpacetimeBeamWearsBlack()
    {
        // Each combination's palette pointer (bank $90, $C3C9 + 2 × table index) points at sixteen
        // colour words whose red is the table index + 1 and whose green is the colour's place.
        var cartridge = new TestCartridge(0x20);
        for (int index = 0; index < 16; index++)
        {
            ushort record = (ushort)(0x8000 + index * 0x20);
            cartridge.Words(0x90, 0xC3C9 + index * 2, record);
            for (int colour = 0; colour < 16; colour++)
                cartridge.Words(0x90, record + colour * 2, (ushort)((index + 1) | (colour << 5)));
        }

        using var json = new MemoryStream(BeamPaletteExtractor.Extract(cartridge.Bus()));
        var palettes = BeamPaletteFile.Read(json);

        RgbColor[] plasmaWave = SamusBeamColours.Of(SamusBeamCombination.PlasmaWave, palettes);
        PaletteRgb5 levels = PaletteRgb5.From(plasmaWave[3]);
        Assert.Equal((10, 3, 0), (levels.Red, levels.Green, levels.Blue));
        // The spazer-with-plasma combinations wear their plasma shade's palette, except the
        // spacetime beam, which is black throughout.
        Assert.Equal(plasmaWave, SamusBeamColours.Of(SamusBeamCombination.SpazerPlasmaWave, palettes));
        Assert.Equal(Enumerable.Repeat(RgbColor.Black, 16), SamusBeamColours.Of(SamusBeamCombination.SpazerPlasmaIce, palettes));
        Assert.Equal(12, SamusBeamColours.Shown.Count());
    }

    [Fact]
    public void GrappleFlarePlacementsTakeTheTurningRowsAfterTheTenMuzzleRows()
    {
        // Word k of the run from $9B:C14A holds k, so a placement's offset names the words it was
        // read from: the default X table starts at word 0, its Y table at word 10, the running
        // tables at words 40 and 50.
        var cartridge = new TestCartridge(0x20);
        for (int word = 0; word < 64; word++)
            cartridge.Words(0x9B, 0xC14A + word * 2, (ushort)word);

        using var json = new MemoryStream(GrappleFlarePlacementExtractor.Extract(cartridge.Bus()));
        var placements = ChargeFlarePlacementFile.LoadGrapple(json);

        Assert.Equal(Offset16<RoomPixels>.Of(2, 12), placements.AtMuzzle(false, SamusProjectileDirection.Right));
        Assert.Equal(Offset16<RoomPixels>.Of(42, 52), placements.AtMuzzle(true, SamusProjectileDirection.Right));
        Assert.Equal(Offset16<RoomPixels>.Of(12, 22),
            placements.offsets[new ChargeFlarePlacement(false, new SamusFlareAim.WhileTurning(SamusTurningAim.Down))]);
    }

    [Fact]
    public void AtmosphericListsAreReadBackWhileTheBodyWaitsOnItsArtOriginsTable()
    {
        // Bank $90's footstep list ($8C0F) holds tiles 0x20-0x23, the lava-and-dust list after it tiles 0x30-0x33,
        // all in palette 3.
        var cartridge = new TestCartridge(0x20);
        for (int frame = 0; frame < 4; frame++)
        {
            cartridge.Words(0x90, 0x8C0F + frame * 2, (ushort)(0x0620 + frame));
            cartridge.Words(0x90, 0x8C17 + frame * 2, (ushort)(0x0630 + frame));
        }
        string directory = Path.Combine(Directory.CreateTempSubdirectory("samus-body-").FullName, "samus-body");
        string importData = ImportDataDirectory.Of(directory);

        SamusAtmosphericArtworkFiles.Extract(cartridge.Bus(), importData);
        var atmosphere = SamusAtmosphericArtworkFiles.LoadForImport(importData);

        Assert.True(atmosphere.TryResolve(SamusAtmosphericPictures.LavaAndDust, 2, out var part));
        Assert.Equal(new SnesObjAttributeWord(0x0632).ToSinglePart(), part);
        Assert.False(atmosphere.TryResolve(SamusAtmosphericPictures.FootstepSplash, 4, out _));
        // No file gives the art origins' address, so the body refuses rather than decode without them.
        var refusal = Assert.Throws<InvalidDataException>(() => SamusBodyArtworkFiles.Extract(cartridge.Bus(), directory));
        Assert.Contains("art origins", refusal.Message);
    }

    [Fact]
    public void TrailFramesAreReadFromTheirSparklePrograms()
    {
        // The wave sparkle's program starts at $90:B58F; its first frame record's attribute word
        // names tile $23, and every other record tile 0.
        var cartridge = new TestCartridge(0x20).Words(0x90, 0xB58F + 2, 0x0023);

        var trails = InstalledProjectileTrails.Load(new MemoryStream(ProjectileTrailExtractor.Extract(cartridge.Bus())));

        Assert.Equal(0x23, trails.Resolve(ProjectileTrailFrame.WaveRing).Character);
        Assert.Equal(0, trails.Resolve(ProjectileTrailFrame.MissileSmokePuff).Character);
    }

    [Fact]
    public void TheOverreadStepWritesItsDocumentOnceListsAndAnimationsAreLaidOut()
    {
        // Each projectile list holds one timed record per beat of its segment and then an end
        // word; each pose record's word at $91:B010 + 2 × number gives its animation's start, one
        // start per animation.
        var cartridge = new TestCartridge(0x40);
        foreach (var (segment, start) in SamusProjectileListEntryDefinitions.Entries)
        {
            int beats = SamusProjectileAnimations.Segments.Beats(segment).Count;
            for (int beat = 0; beat < beats; beat++)
                cartridge.Words(0x93, start + beat * 8, 1, 0, 0, 0);
            cartridge.Words(0x93, start + beats * 8, 0x822F);
        }
        var starts = new Dictionary<SamusPoseAnimation, ushort>();
        foreach (var (number, animation) in SamusAnimationProgramLayout.RecordAnimations())
        {
            if (!starts.TryGetValue(animation, out ushort start))
                starts.Add(animation, start = (ushort)(0x8000 + starts.Count * 0x40));
            cartridge.Words(0x91, 0xB010 + number * 2, start);
        }
        string directory = Directory.CreateTempSubdirectory("samus-overreads-").FullName;

        SamusOverreadFiles.Extract(cartridge.Bus(), directory);

        Assert.Equal(SamusAnimationDelayDefinitions.All.Count, starts.Count);
        Assert.True(File.Exists(Path.Combine(directory, SamusOverreadFormat.FileName)));
    }

    [Fact]
    public void DrainedPosesRiseByTheDrainedTableOrPinFromTheirFifthFrame()
    {
        var placements = SamusBodyPlacementDecoding.Decode(
            Enumerable.Repeat(7, 253).ToArray(), new int[16], new int[24], Enumerable.Range(1, 32).ToArray());

        // Standing drained poses read the drained table negated; the crouching (falling) ones keep
        // their origin until frame 5, then the pinned rise of 3.
        Assert.Equal(-1, placements[SamusPoseId.DrainedStandingLeftPose].FrameRises![0]);
        Assert.Equal([7, 7, 7, 7, 7, 3], placements[SamusPoseId.DrainedCrouchingLeftPose].FrameRises![..6]);
    }

    [Fact]
    public void AnArmCannonDrawModeOtherThanZeroOrTwoIsDrawnInFrontOfSamus() =>
        Assert.Equal(SamusArmCannonDrawOrder.AfterBody, SamusArmCannonDrawOrderCodec.FromDrawingMode(0x01));
}
