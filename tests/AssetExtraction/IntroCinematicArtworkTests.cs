/*
 * Fills a built cartridge image with pair-fill compressed streams, a palette block and one-part
 * spritemaps. It then installs the opening and Ceres cinematics' artwork, loads it back for import
 * and composes the sprite sheets from it. The assertions tie each composed sheet's frames to the
 * name lists the composer publishes and check the palette conversion and tile words. They also
 * check that each listed Core colouring has its drawn shade on the sheet.
 */
using SuperMetroid.AssetExtraction.Frontend.Cinematics;
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.AssetExtraction;

/// <summary>The opening and Ceres cinematics' artwork installed from a cartridge image the test builds, loaded back and composed.</summary>
public sealed class IntroCinematicArtworkTests : IDisposable
{
    /// <summary>
    /// A fresh directory per test instance, which Dispose deletes with its contents.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory("intro-artwork-").FullName;

    public void Dispose() => Directory.Delete(directory, recursive: true);

    /// <summary>A compressed stream at <paramref name="address"/> expanding to <paramref name="count"/> bytes of <paramref name="even"/>, <paramref name="odd"/> pairs.</summary>
    private static void Fill(TestCartridge cartridge, int address, int count, byte even, byte odd)
    {
        List<byte> stream = [];
        // Same record scheme as the ending tests: at most 1024 bytes per four-byte record, the
        // length minus one spread across the header's low two bits and the next byte, with $FF at
        // the end.
        for (int left = count; left > 0; left -= 1024)
        {
            int length = Math.Min(left, 1024) - 1;
            stream.AddRange([(byte)(0xE8 | length >> 8), (byte)length, even, odd]);
        }
        stream.Add(0xFF);
        cartridge.At(address >> 16, address & 0xFFFF, [.. stream]);
    }

    [Fact]
    public void TheCinematicsArtworkLoadsBackAndComposesTheSheetsItsFrameNamesList()
    {
        var cartridge = new TestCartridge(0x20);
        // Both palettes: colour 0 of the opening's is pure red (word 0x001F).
        cartridge.Words(0x8C, 0xE3E9, [.. Enumerable.Repeat((ushort)0x001F, 512)]);
        (int Address, int Bytes)[] compressed =
        [
            (0x95F90E, 0x8000), (0x9AD200, 224 * 32), (0x95E4C2, 288 * 32), (0x96FF14, 0x2000), (0x9788CC, 0x800),
            (0x978D12, 0x800), (0x978ADB, 0x800), (0x96EC76, 0x4000), (0x96FE69, 0x900), (0x95A82F, 0x4000), (0x96D10A, 0x2000),
        ];
        // Every stream expands to words $0001, so every decoded tile is character 1.
        foreach ((int address, int bytes) in compressed)
            Fill(cartridge, address, bytes, 0x01, 0x00);
        IEnumerable<ushort> spritemaps = new[] { IntroCaretSpriteDefinitions.Frames, IntroNextPageArrowSpriteDefinitions.Frames,
                IntroMotherBrainSpriteDefinitions.Frames, IntroMotherBrainExplosionSpriteDefinitions.Frames, IntroRinkaSpriteDefinitions.Frames,
                IntroEggEffectSpriteDefinitions.Frames, IntroDiscoveryActorSpriteDefinitions.Frames, IntroScientistSpriteDefinitions.Frames,
                CeresFlightSpriteDefinitions.Frames }
            .SelectMany(frames => frames.Select(frame => CinematicSpritemapSources.Of(frame.Pose)))
            .Concat(CeresDestructionSpriteFrameDefinitions.Frames.Select(frame => CinematicSpritemapSources.Of(frame.Pose)));
        // Each spritemap gets a count of 1, a zero word, then the bytes 0, the address's low byte
        // and $30.
        foreach (ushort spritemap in spritemaps)
            cartridge.Words(0x8C, spritemap, 1, 0).At(0x8C, spritemap + 4, 0, (byte)spritemap, 0x30);

        IntroCinematicArtworkFiles.Extract(cartridge.Bus(), directory);
        ImportIntroCinematicArtwork intro = IntroCinematicArtworkFiles.LoadForImport(directory, ImportDataDirectory.Of(directory));

        // Word $001F has all five red bits set, which widens to 255; green and blue stay 0.
        Assert.Equal(new(255, 0, 0), intro.Palette.Backdrop);
        // The cinematic loader must read the same backdrop as the import loader.
        Assert.Equal(IntroCinematicArtworkFiles.LoadCinematic(directory).Backdrop, intro.Palette.Backdrop);
        // Four pages of 1024 tiles.
        Assert.Equal(4 * 1024, intro.BackgroundPages.Length);
        // The first tile decodes the $0001 word from the compressed fill.
        Assert.Equal(1, intro.BackgroundPages.Span[0].Tile);
        // The main sheet's frames come in exactly the order FrameNames lists.
        Assert.Equal(IntroSpriteSheetComposer.FrameNames(), IntroSpriteSheetComposer.Sources(intro).Frames.Select(frame => frame.Name));
        // The opening's actors are drawn in Core's four colourings; the sheet holds each one's drawn shade.
        HashSet<Core.Assets.PictureShade> shades = [.. IntroSpriteSheetComposer.Sources(intro).Shades!.Select(shade => shade.Shade)];
        // Each of these four colourings must have its drawn shade among the sheet's shades.
        Assert.All(new[] { IntroSpriteColouring.MotherBrain, IntroSpriteColouring.CrossFadeActors, IntroSpriteColouring.DiscoveryActors, IntroSpriteColouring.Explosions },
            colouring => Assert.Contains(IntroShades.Drawn(colouring), shades));
        // The destruction sheet's frames likewise follow their own published name list.
        Assert.Equal(IntroSpriteSheetComposer.CeresDestructionFrameNames(),
            IntroSpriteSheetComposer.CeresDestructionSources(intro).Frames.Select(frame => frame.Name));
        Assert.Contains(CinematicSpriteSheet.FrameName(CinematicSpriteFamily.IntroCaret, Core.Frontend.Intro.CinematicSpritePose.CaretVisible),
            IntroSpriteSheetComposer.FrameNames());
        // The destruction's asteroids are the flight family's poses, which Core draws from the destruction sheet.
        Assert.Contains(CinematicSpriteSheet.FrameName(CinematicSpriteFamily.CeresFlight, Core.Frontend.Intro.CinematicSpritePose.SmallAsteroid),
            IntroSpriteSheetComposer.CeresDestructionSources(intro).Frames.Select(frame => frame.Name));
    }
}
