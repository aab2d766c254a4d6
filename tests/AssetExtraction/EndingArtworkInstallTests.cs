/*
 * Builds small cartridge images in memory, runs the ending's install steps into a temporary
 * directory and loads the files back the way import reads them. Each test then checks chosen
 * bytes, tiles and counts. Compressed sources are written with Fill, whose pair fills let a test
 * predict every expanded byte. Spritemaps are written as one-part entries in bank $8C. The palette
 * test writes no files: it composes the ending's screen shades from a blank image and a colour
 * source that answers every key with grey.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Cinematics;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.AssetExtraction;

/// <summary>The ending's artwork installed from cartridge images the tests build, and loaded back for import.</summary>
public sealed class EndingArtworkInstallTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own directory, so install steps that write fixed file names
    /// never meet another test's output; Dispose removes it with everything inside.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory("ending-artwork-").FullName;

    public void Dispose() => Directory.Delete(directory, recursive: true);

    /// <summary>
    /// A compressed stream at <paramref name="address"/> that expands to <paramref name="count"/> bytes
    /// alternating <paramref name="even"/> and <paramref name="odd"/>: long pair fills of up to 1024 bytes.
    /// </summary>
    private static TestCartridge Fill(TestCartridge cartridge, int address, int count, byte even, byte odd)
    {
        List<byte> stream = [];
        // One four-byte record per 1024 bytes or less: 0x4000 gives sixteen records, while 0x900
        // gives two of 1024 and one of 256.
        for (int left = count; left > 0; left -= 1024)
        {
            // The record stores the length minus one in ten bits. For 1024 that is $3FF: its top
            // two bits join $E8 to make $EB, and its low byte is $FF.
            int length = Math.Min(left, 1024) - 1;
            stream.AddRange([(byte)(0xE8 | length >> 8), (byte)length, even, odd]);
        }
        // The closing $FF ends the stream after the last record.
        stream.Add(0xFF);
        // The 24-bit address splits into bank and offset, so $97:F987 is written at bank $97,
        // offset $F987. The cartridge is returned for chaining.
        return cartridge.At(address >> 16, address & 0xFFFF, [.. stream]);
    }

    [Fact]
    public void TheMode7FloorsAndTheRewardIconsVramWordsLoadBackAsTheEndingDrawsThem()
    {
        // Banks $80 to $9F cover every source these tests write, up to bank $99.
        var cartridge = new TestCartridge(0x20);
        foreach (EndingFloorSceneId scene in Enum.GetValues<EndingFloorSceneId>())
        {
            EndingFloorSources sources = EndingArtworkSources.Floor(scene);
            // Both bytes are the scene's value plus one, so every expanded character byte names
            // its scene; the planet explosion's pixels read 3.
            Fill(cartridge, sources.Characters, 0x4000, (byte)(scene + 1), (byte)(scene + 1));
            Fill(cartridge, sources.PackedMap, 0x2000, 7, 8);
        }
        // The icon's VRAM words: map byte 5, character pixel 9.
        Fill(cartridge, 0x97F987, 0x8000, 5, 9);

        EndingMode7ArtworkFiles.Extract(cartridge.Bus(), directory);
        EndingFloorCharacters floors = EndingMode7ArtworkFiles.LoadForImport(ImportDataDirectory.Of(directory));

        EndingFloorSceneCharacters explosion = floors[EndingFloorSceneId.PlanetExplosion];
        // Every pixel reading 3 shows that the planet explosion's characters came from its own
        // source and not from another scene's.
        Assert.All(explosion.Characters.ToArray(), pixel => Assert.Equal(3, pixel));
        Assert.Equal(new byte[] { 7, 8, 7, 8 }, explosion.Map[..4].ToArray());
        // Every map cell reads 5, while Bytes keeps the 5, 9 pairs in order across the full $8000.
        Assert.All(floors.RewardIcon.Map.ToArray(), cell => Assert.Equal(5, cell));
        Assert.Equal(new byte[] { 5, 9, 5, 9 }, floors.RewardIcon.Bytes[..4].ToArray());
        Assert.Equal(0x8000, floors.RewardIcon.Bytes.Length);
    }

    [Fact]
    public void TheEndingsCharacterSetsTilemapsAndSpriteFamiliesLoadBackIntoItsObjectArtwork()
    {
        var cartridge = new TestCartridge(0x20);
        (EndingObjectTransfer Transfer, int Source)[] characters =
        [
            (EndingObjectTransfer.Clouds, 0x99A56F), (EndingObjectTransfer.Explosion, 0x988304),
            (EndingObjectTransfer.WaitingSamus, 0x979803), (EndingObjectTransfer.ShootingScreen, 0x97D7FC),
            (EndingObjectTransfer.SuitlessSamus, 0x97B957), (EndingObjectTransfer.TransformationCharacters, 0x99DA9F),
            (EndingObjectTransfer.PostShotLogoTiles, 0x99E089),
        ];
        // Each character set is filled to exactly the byte count EndingObjectArtworkFormat gives
        // for its transfer.
        foreach ((EndingObjectTransfer transfer, int source) in characters)
            Fill(cartridge, source, EndingObjectArtworkFormat.ByteCount(transfer), 0x11, 0x22);
        // The three tilemaps expand to words $2403: character 3, palette 1, priority bit $2000
        // set.
        foreach (int map in new[] { 0x9796F4, 0x99DAB1, 0x99ECC4 })
            Fill(cartridge, map, 0x800, 0x03, 0x24);
        // Each fragment's words are $20 over the picture's own value, so its first tile's
        // character names the picture.
        foreach (EndingExplosionPicture picture in Enum.GetValues<EndingExplosionPicture>())
            Fill(cartridge, EndingArtworkSources.ObjectFragment(picture), 0x800, (byte)picture, 0x20);
        // Every spritemap one part, its character the low byte of its own address.
        IEnumerable<ushort> spritemaps = new[] { EndingCloudSpriteDefinitions.Frames, EndingExplosionSpriteDefinitions.Frames,
                EndingCompletionTextSpriteDefinitions.Frames, EndingRewardSpriteDefinitions.Frames, EndingLogoSpriteDefinitions.Frames }
            .SelectMany(frames => frames.Select(frame => CinematicSpritemapSources.Of(frame.Pose)))
            .Concat(EndingCompletionTextSpriteDefinitions.Typings.Select(step => CinematicSpritemapSources.Of(step.Typed)));
        foreach (ushort spritemap in spritemaps)
            cartridge.Words(0x8C, spritemap, 1, 0).At(0x8C, spritemap + 4, 0, (byte)spritemap, 0x30);

        EndingObjectArtworkFiles.Extract(cartridge.Bus(), directory);
        ImportEndingObjectArtwork artwork = EndingObjectArtworkFiles.LoadForImport(ImportDataDirectory.Of(directory));

        Assert.Equal(0x6000, artwork.Explosion.Characters.Length);
        // Word $2001 is character 1 (the concentric explosion's value), palette 0, priority set,
        // no flip.
        Assert.Equal(new BackgroundTile(1, 0, true, PictureFlip.None), artwork.Fragment(EndingExplosionPicture.ConcentricExplosion).Tiles.Span[0]);
        // The waiting tilemap's last word, $2403, decodes as character 3, palette 1, priority set.
        Assert.Equal(new BackgroundTile(3, 1, true, PictureFlip.None), artwork.WaitingTilemap.Tiles.Span[^1]);
        Assert.Equal(6, ((ICinematicSpriteFrames)artwork.CloudSprites).Frames.Count);
        // One typing step loads back for each definition.
        Assert.Equal(EndingCompletionTextSpriteDefinitions.Typings.Count, artwork.CompletionTextSprites.Typings.Count);
    }

    [Fact]
    public void TheExplosionSheetNamesTheFramesOfItsActorsTextsSubtitleTimerAndTheAnimalsPod()
    {
        // The scene's tables name every family and start every program it plays, the results' subtitle timer among them;
        // the flyaway draws the animals' pod from this sheet too.
        string[] names = [.. EndingSpriteSheetComposer.FrameNames(Core.Assets.SpriteSheetId.EndingExplosionSprites)];
        // Only prefixes are checked: the sheet must name at least one explosion frame and at least
        // one animal escape frame.
        Assert.Contains(names, name => name.StartsWith("EndingExplosion.", StringComparison.Ordinal));
        Assert.Contains(names, name => name.StartsWith("EndingAnimalEscape.", StringComparison.Ordinal));
    }

    private sealed class GreyPaletteFx : IPaletteFxColorSource
    {
        /// <summary>
        /// Answers every key with the same grey and never fails, so shade composition has a colour
        /// for each key it asks for.
        /// </summary>
        public bool TryReadColor(PaletteFxColorKey key, out RgbColor color)
        {
            color = new RgbColor(8, 8, 8);
            return true;
        }
    }

    [Fact]
    public void TheEndingsScreenShadesHoldEveryLoadFadeAndFlashTheEndingLayers()
    {
        // A blank cartridge gives black palettes; what counts is that every shade the ending asks for is installed.
        EndingPaletteSet palettes = EndingPaletteImport.Read(new TestCartridge(0x80).Bus());
        // Only the shade identities are kept; the colours themselves are not checked.
        HashSet<PictureShade> installed = [.. EndingScreenShades.Screen(palettes, new GreyPaletteFx()).Select(shade => shade.Shade)];

        Assert.All(Enum.GetValues<EndingColourLoad>(), load => Assert.Contains(EndingShades.Loaded(load), installed));
        // Fades are checked at FadeLevels, the level passed to Faded.
        Assert.All(Enum.GetValues<EndingFade>(), fade => Assert.Contains(EndingShades.Faded(fade, EndingShades.FadeLevels), installed));
        Assert.All(Enum.GetValues<EndingFlash>(), flash => Assert.Contains(EndingShades.Flashed(flash), installed));
    }
}
