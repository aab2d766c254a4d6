using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core.Bosses.Botwoon;

namespace SuperMetroid.Tests.AssetExtraction;

/// <summary>
/// Writes Botwoon's health band colours into a built cartridge image and extracts the enemy artwork
/// into a temporary content directory. It then checks three things: that the import-data copies
/// match the files beside the content, that the loaded artwork's identity is the manifest's hash,
/// and that a band colour reads back from the installed file.
/// </summary>
public class EnemyTileArtworkExtractionTests
{
    [Fact]
    public void EnemyArtworkIsExtractedIntoImportDataAndLoadsBackFromItsDirectory()
    {
        // Botwoon's health rows: 16 colours a band, one band after another.
        var cartridge = new TestCartridge(0x40);
        // Word n is n × $0421 kept to 15 bits, which raises each five-bit channel by one per
        // index; index 5 gives $14A5.
        ushort[] colours = [.. Enumerable.Range(0, 16 * BotwoonHealthBandDefinitions.InOrderShown.Count).Select(index => (ushort)(index * 0x0421 % 0x8000))];
        cartridge.Words(0xB3, 0x971B, colours);
        string root = Directory.CreateTempSubdirectory().FullName;
        try
        {
            string directory = Directory.CreateDirectory(Path.Combine(root, "content", "enemy-tiles")).FullName;

            EnemyTileArtworkFiles.Extract(cartridge.Bus(), directory);

            string importData = ImportDataDirectory.Of(directory);

            // The manifest, the frame displays and Kraid's colours stand beside the content for the game's load.
            foreach (string file in new[] { "enemy-tiles.json", "enemy-frame-displays.json", "kraid-colors.json" })
                Assert.Equal(File.ReadAllBytes(Path.Combine(importData, file)), File.ReadAllBytes(Path.Combine(directory, file)));
            InstalledEnemyArtwork artwork = EnemyTileArtworkFiles.Load(directory);
            // DirectoryIdentity must equal the upper-case hex SHA-256 of the installed manifest's
            // bytes.
            Assert.Equal(Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(File.ReadAllBytes(Path.Combine(directory, "enemy-tiles.json")))), artwork.DirectoryIdentity);
            BotwoonColorCatalog botwoon = BotwoonColorFile.Read(File.OpenRead(Path.Combine(importData, "botwoon-colors.json")));
            BotwoonHealthBand last = BotwoonHealthBandDefinitions.InOrderShown[^1];
            // The last band's colour 5 sits at index (bands − 1) × 16 + 5 of the written words.
            Assert.Equal(ColourWordCodec.FromWord(colours[(BotwoonHealthBandDefinitions.InOrderShown.Count - 1) * 16 + 5]), botwoon.HealthColor(last, 5));
        }
        finally
        {
            // Runs even when an assertion fails, so the temporary tree never stays behind.
            Directory.Delete(root, recursive: true);
        }
    }
}
