/*
 * Extract writes each block document the metatile extractor yields into the import data folder
 * under the name it is given. LoadForImport reads one atlas per distinct tileset block set plus
 * the CRE set, finding each file by its RoomMetatileFormat name, so the two sides must agree on
 * names and a missing file fails the whole load.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installs the rooms' block sets as block documents and reads them back as a <see cref="RoomMetatileCatalog"/>.
/// </summary>
public static partial class RoomMetatileArtworkFiles
{
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        string data = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(data);
        foreach (var (name, json) in RoomMetatileExtractor.Extract(bus))
            File.WriteAllBytes(Path.Combine(data, name), json);
    }

    internal static RoomMetatileCatalog LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        var atlases = new Dictionary<RoomBlockSet, RoomMetatileAtlas>();
        // Distinct keeps Add from throwing where several tilesets share a block set.
        foreach (RoomBlockSet set in RoomTilesets.All.Select(tileset => tileset.Blocks).Distinct())
            atlases.Add(set, Atlas(importData, RoomMetatileFormat.FileName(set)));
        return new RoomMetatileCatalog(Atlas(importData, RoomMetatileFormat.CreFileName), atlases);
    }

    private static RoomMetatileAtlas Atlas(string importData, string name)
    {
        string path = Path.Combine(importData, name);
        try
        {
            return RoomMetatileAtlas.Load(new MemoryStream(File.ReadAllBytes(path), false));
        }
        catch (InvalidDataException exception)
        {
            // Only format errors are rewrapped with the file's path; I/O errors pass through
            // unchanged.
            throw new InvalidDataException($"Invalid room blocks {path}: {exception.Message}", exception);
        }
    }
}
