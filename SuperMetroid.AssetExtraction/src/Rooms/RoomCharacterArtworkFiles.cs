/*
 * Extract writes every character picture the atlas extractor yields into the import data folder,
 * then a JSON manifest of each set's character byte length, because a picture's padded last row
 * hides its true size. LoadForImport reads the manifest first and pairs each picture with its
 * recorded count, building one atlas for the CRE set and one per distinct tileset character set
 * plus the Tourian statue ghost.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installs the rooms' character sets as indexed pictures, with a manifest of each one's size in
/// characters, and reads them back as <see cref="RoomCharacterAtlases"/>.
/// </summary>
public static partial class RoomCharacterArtworkFiles
{
    internal const string ManifestFileName = "room-characters.json";
    private const int Version = 1;

    /// <summary>The manifest: each picture's file name and the bytes of 4bpp characters it holds.</summary>
    public sealed record Manifest(int Version, Dictionary<string, int> ByteCounts);

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        string data = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(data);
        foreach (var (name, png) in RoomCharacterAtlasExtractor.Extract(bus))
            File.WriteAllBytes(Path.Combine(data, name), png);
        // The pictures pad their last row of characters, so each one's own length is recorded.
        RoomTilesetSourceMap map = RoomTilesetSources.Read(bus);
        // The CRE and statue ghost entries are set before the tileset loop, so the TryAdd below
        // never replaces them; the ghost's count is its stored size, not a decompressed length.
        var byteCounts = new Dictionary<string, int>(StringComparer.Ordinal)
        {
            [RoomCharacterSheetFiles.CreFileName] = Expanded(bus, RoomTilesetSourceDefinitions.CreCharacters),
            [RoomCharacterSheetFiles.FileName(RoomCharacterSet.TourianStatueGhost)] = TourianStatueGhostBytes,
        };
        // Distinct drops sets that several tilesets share, and TryAdd skips any file name already
        // recorded.
        foreach (RoomCharacterSet set in RoomTilesets.All.Select(tileset => tileset.Characters).Distinct())
            byteCounts.TryAdd(RoomCharacterSheetFiles.FileName(set), Expanded(bus, map.Characters[set]));

        File.WriteAllBytes(Path.Combine(data, ManifestFileName), JsonSerializer.SerializeToUtf8Bytes(
            new Manifest(Version, byteCounts), AssetExtractionJson.Info<Manifest>(ArtworkJson.Options)));
    }

    /// <summary>The Tourian statue ghost's characters are stored uncompressed, 1536 bytes of them.</summary>
    private const int TourianStatueGhostBytes = 1536;

    /// <summary>
    /// The set is decompressed only to measure it: the expanded bytes are discarded and their
    /// length kept.
    /// </summary>
    private static int Expanded(ISnesAddressSpace bus, int source) =>
        RomDataReader.Decompress(bus, source, 0x8000, 0x40_0000).Length;

    internal static RoomCharacterAtlases LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        var manifest = JsonAssetDocument.Read<Manifest>(
            new MemoryStream(File.ReadAllBytes(Path.Combine(importData, ManifestFileName)), false), ArtworkJson.Options, "room character manifest");
        if (manifest.Version != Version || manifest.ByteCounts is null)
            throw new InvalidDataException("The room character manifest requires the supported version.");
        var sheets = new Dictionary<RoomCharacterSet, RoomCharacterAtlas>();
        // The ghost set is appended because the tileset list is not relied on to name it, and
        // Distinct keeps Add from throwing on a set that tilesets share.
        foreach (RoomCharacterSet set in RoomTilesets.All.Select(tileset => tileset.Characters).Append(RoomCharacterSet.TourianStatueGhost).Distinct())
            sheets.Add(set, Atlas(importData, manifest, RoomCharacterSheetFiles.FileName(set)));
        return new RoomCharacterAtlases(Atlas(importData, manifest, RoomCharacterSheetFiles.CreFileName), sheets);
    }

    private static RoomCharacterAtlas Atlas(string importData, Manifest manifest, string name)
    {
        // A set missing from the manifest fails here, before its picture is opened.
        if (!manifest.ByteCounts.TryGetValue(name, out int byteCount))
            throw new InvalidDataException($"The room character manifest lists no {name}.");
        string path = Path.Combine(importData, name);
        try
        {
            // The byte count tells the reader how much of the picture is real characters, so the
            // padding in its last row is ignored.
            return RoomCharacterAtlasPng.Read(new MemoryStream(File.ReadAllBytes(path), false), byteCount);
        }
        catch (InvalidDataException exception)
        {
            // Only format errors are rewrapped with the picture's path; a missing file or other
            // I/O error passes through as thrown.
            throw new InvalidDataException($"Invalid room characters {path}: {exception.Message}", exception);
        }
    }
}
