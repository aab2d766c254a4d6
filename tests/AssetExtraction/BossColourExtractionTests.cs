/*
 * Fills a TestCartridge with numbered colour words at fixed bank addresses and checks that the
 * boss colour extractors and their file readers give each colour back at its band, frame or shade.
 * Each test picks one slot and computes which numbered colour must land there.
 */
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Bosses.Draygon;

namespace SuperMetroid.Tests.AssetExtraction;

public class BossColourExtractionTests
{
    /// <summary>
    /// 0x0421 adds one to each five-bit colour field, and because it is odd, multiplying by it
    /// modulo 0x8000 gives distinct words for indexes below 0x8000, so every tested slot holds a
    /// colour no other shares; Colour(3) is 0x0C63.
    /// </summary>
    private static ushort Colour(int index) => (ushort)(index * 0x0421 % 0x8000);

    [Fact]
    public void BossColoursAreExtractedWithTheEnemyArtworkAndReadBack()
    {
        // Four colours a band, highest band first, from $A5:96AF.
        var cartridge = new TestCartridge(0x40);
        int bands = DraygonHealthBandDefinitions.HighestFirst.Count;
        cartridge.Words(0xA5, 0x96AF, [.. Enumerable.Range(0, bands * 4).Select(Colour)]);
        string root = Directory.CreateTempSubdirectory().FullName;
        try
        {
            string directory = Directory.CreateDirectory(Path.Combine(root, "content", "enemy-tiles")).FullName;

            EnemyTileArtworkFiles.Extract(cartridge.Bus(), directory);

            string importData = ImportDataDirectory.Of(directory);
            using FileStream json = File.OpenRead(Path.Combine(importData, "draygon-colors.json"));
            DraygonColorCatalog draygon = DraygonColorFile.Read(json);
            DraygonHealthBand lowest = DraygonHealthBandDefinitions.HighestFirst[^1];
            // The lowest band is last in HighestFirst, so its four colours start at index (bands -
            // 1) × 4, and colour 2 is the third of them.
            Assert.Equal(ColourWordCodec.FromWord(Colour((bands - 1) * 4 + 2)), draygon.ResolveHealthBand(lowest, 2));
            // The Ceres door's characters and colours, written beside them, load back together.
            CeresDoorVisualFiles.Load(File.ReadAllBytes(Path.Combine(importData, "ceres-door-tiles.png")),
                File.ReadAllBytes(Path.Combine(importData, "ceres-door-colors.json")));
        }
        finally
        {
            // The temporary root is removed even when an assertion fails.
            Directory.Delete(root, recursive: true);
        }
    }

    [Fact]
    public void MotherBrainRainbowFramesAreReadThroughTheirPointerTable()
    {
        // Each rainbow frame's pointer leads to its 15 body colours with its 5 leg colours after them.
        var cartridge = new TestCartridge(0x40);
        for (int frame = 0; frame < 10; frame++)
        {
            // Each frame's 20 words start 0x40 bytes apart, room for 32 words, with its pointer at
            // 0xE434 + 2 × frame; frame f holds colours f × 20 to f × 20 + 19.
            ushort at = (ushort)(0x9000 + frame * 0x40);
            cartridge.Words(0xAD, 0xE434 + frame * 2, at);
            cartridge.Words(0xAD, at, [.. Enumerable.Range(frame * 20, 20).Select(Colour)]);
        }
        foreach (int table in new[] { 0xEF87, 0xED9C, 0xED8A })
            cartridge.Words(0xAD, table, [.. Enumerable.Repeat((ushort)0xA000, 8)]);

        InstalledMotherBrainRainbowPalette rainbow = MotherBrainRainbowPaletteFile.Read(
            new MemoryStream(MotherBrainRainbowPaletteExtractor.Extract(cartridge.Bus())));

        Assert.Equal(ColourWordCodec.FromWord(Colour(3 * 20 + 4)), rainbow.rainbow[3].Body[4]);
        // Frame 3 starts at 60: body colour 4 is Colour(64), and leg colour 1 follows the 15 body
        // colours, Colour(76).
        Assert.Equal(ColourWordCodec.FromWord(Colour(3 * 20 + 15 + 1)), rainbow.rainbow[3].Leg(1));
    }

    [Fact]
    public void CeresRidleyColoursReadBackWithEachBabyShade()
    {
        // The Baby's four shades stand back to back at $A6:E1F1, resting first.
        var cartridge = new TestCartridge(0x40);
        cartridge.Words(0xA6, 0xE1F1, [.. Enumerable.Range(0, 4 * 15).Select(Colour)]);

        var ceres = CeresRidleyColorFile.Read(new MemoryStream(CeresRidleyColorExtractor.Extract(cartridge.Bus())));

        Assert.Equal(ColourWordCodec.FromWord(Colour(2)), ceres.ResolveBaby(CeresBabyShade.Resting, 2));
        // VerticalSquish is read as the fourth block: 3 × 15 + 2 = 47.
        Assert.Equal(ColourWordCodec.FromWord(Colour(3 * 15 + 2)), ceres.ResolveBaby(CeresBabyShade.VerticalSquish, 2));
    }
}
