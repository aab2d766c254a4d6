/*
 * Extract reads PageCount sky pages from the cartridge, each SkyPageBytes long and starting at
 * FirstSkyPage, decodes their tilemap words into tiles and writes them all as one tilemap file.
 * LoadForImport reads that file back with the size those pages span and hands its tiles to
 * RoomSkyTilemaps.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installs the scrolling skies' pages, stored back to back from the first sky page, and reads them
/// back as <see cref="RoomSkyTilemaps"/>.
/// </summary>
public static partial class RoomSkyTilemapArtworkFiles
{
    internal const string FileName = "room-sky-pages.json";

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        string data = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(data);
        var tiles = new List<BackgroundTile>();
        for (int page = 0; page < RoomSkyTilemaps.PageCount; page++)
        {
            // Page n starts n × SkyPageBytes past the first page, so the pages are read back to
            // back with no gap.
            int address = RoomBackgroundSourceDefinitions.FirstSkyPage + page * RoomBackgroundSourceDefinitions.SkyPageBytes;
            tiles.AddRange(BackgroundTileWords.ToTiles(bus.ReadFixedBank(address, RoomBackgroundSourceDefinitions.SkyPageBytes)));
        }

        File.WriteAllBytes(Path.Combine(data, FileName), RoomBackgroundTilemapAtlas.Write([.. tiles]));
    }

    internal static RoomSkyTilemaps LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        string path = Path.Combine(importData, FileName);
        try
        {
            var atlas = RoomBackgroundTilemapAtlas.Load(new MemoryStream(File.ReadAllBytes(path), false),
                RoomSkyTilemaps.PageCount * RoomSkyTilemaps.PageCells * 2);
            return new RoomSkyTilemaps(atlas.Tiles.ToArray());
        }
        catch (InvalidDataException exception)
        {
            // Only format errors are rewrapped with the file's path; I/O errors pass through
            // unchanged.
            throw new InvalidDataException($"Invalid room sky pages {path}: {exception.Message}", exception);
        }
    }
}
