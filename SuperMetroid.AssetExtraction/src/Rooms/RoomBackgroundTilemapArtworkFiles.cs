/*
 * Decompresses each room background tilemap named in the source definitions and writes it as a
 * JSON atlas into the install directory's import data. LoadForImport later reads one file per enum
 * value from there. A missing file fails with the file-reading error; a malformed one fails with
 * InvalidDataException naming its path.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installs the rooms' background tilemaps, each expanded from its compressed stream, and reads them
/// back as <see cref="RoomBackgroundTilemaps"/>.
/// </summary>
public static partial class RoomBackgroundTilemapArtworkFiles
{
    /// <summary>The largest tilemap a room background expands to: two pages of 32x32 words.</summary>
    private const int ExpandedLimit = 0x2000;
    private const int CompressedLimit = 0x10000;

    /// <summary>
    /// The name comes from the hyphenated installed key, so writing and loading agree on each file.
    /// </summary>
    internal static string FileName(RoomBackgroundTilemap tilemap) =>
        "room-background-" + InstalledArtworkNames.Hyphenated(RoomBackgroundTilemapKeys.Installed.Of(tilemap)) + ".json";

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        string data = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(data);
        foreach (var (tilemap, source) in RoomBackgroundSourceDefinitions.Tilemaps)
        {
            byte[] words = RomDataReader.Decompress(bus, source, ExpandedLimit, CompressedLimit);
            File.WriteAllBytes(Path.Combine(data, FileName(tilemap)),
                RoomBackgroundTilemapAtlas.Write(BackgroundTileWords.ToTiles(words)));
        }
    }

    internal static RoomBackgroundTilemaps LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        var tilemaps = new Dictionary<RoomBackgroundTilemap, RoomBackgroundTilemapAtlas>();
        foreach (RoomBackgroundTilemap tilemap in Enum.GetValues<RoomBackgroundTilemap>())
        {
            string path = Path.Combine(importData, FileName(tilemap));
            // Read once into bytes because the document is parsed twice: once to count its cells
            // and once to load it.
            byte[] json = File.ReadAllBytes(path);
            try
            {
                // Passing the document's own cell count times two lets any total length pass,
                // while Load still checks the version, nulls and full pages. Pages of 1024 and 512
                // cells give 3072 bytes, so 1536 cells are expected.
                tilemaps.Add(tilemap, RoomBackgroundTilemapAtlas.Load(new MemoryStream(json, false), CellCount(json) * 2));
            }
            catch (InvalidDataException exception)
            {
                throw new InvalidDataException($"Invalid room background tilemap {path}: {exception.Message}", exception);
            }
        }

        return new RoomBackgroundTilemaps(tilemaps);
    }

    /// <summary>The cells a tilemap document holds, whatever its length.</summary>
    private static int CellCount(byte[] json)
    {
        var document = JsonAssetDocument.Read<RoomBackgroundTilemapDocument>(new MemoryStream(json, false), ArtworkJson.Options, "room background tilemap");
        // Null pages or cells count as zero here and are rejected by Load afterwards.
        return document.Pages?.Sum(page => page?.Cells?.Length ?? 0) ?? 0;
    }
}
