using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Where each tileset's block appearances are installed beside its block sheet: which blocks the
/// tileset's rooms show, and the appearance inputs each shown block's picture depends on.
/// </summary>
internal static partial class RoomBlockAppearanceFiles
{
    /// <summary>Read rejects any other revision.</summary>
    private const int Version = 1;

    /// <summary>One tileset's appearances: the shown blocks, and each block's input tokens in block
    /// order (empty for a block no room shows).</summary>
    internal sealed record AppearanceDocument(int Version, int[] Shown, string[][] Blocks);

    /// <summary>The appearance file of a tileset's block sheet.</summary>
    internal static string PathOf(string directory, TilesetDefinition tileset) =>
        Path.Combine(directory, RoomBlockSheet.NameOf(tileset) + "-appearances.json");

    internal static void Write(string directory, TilesetDefinition tileset, RoomBlockAppearances appearances)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        Ensure.NotNull(appearances);
        var document = new AppearanceDocument(
            Version,
            [.. Enumerable.Range(0, appearances.Count).Where(appearances.Shows)],
            [.. appearances.blocks.Select(inputs => inputs.Select(input => input.Token).ToArray())]);
        File.WriteAllBytes(PathOf(directory, tileset), JsonSerializer.SerializeToUtf8Bytes(
            document, AssetExtractionJson.Info<AppearanceDocument>(ArtworkJson.Options)));
    }

    /// <exception cref="InvalidDataException">The file is of another revision or holds an input no
    /// appearance is spelled as.</exception>
    internal static RoomBlockAppearances Read(string directory, TilesetDefinition tileset)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        string path = PathOf(directory, tileset);
        var document = JsonAssetDocument.Read<AppearanceDocument>(
            File.ReadAllBytes(path), ArtworkJson.Options, "block appearances " + path);
        if (document.Version != Version || document.Shown is null || document.Blocks is null
            || document.Blocks.Any(block => block is null))
            throw new InvalidDataException($"Block appearances {path} are not revision {Version}.");
        return new RoomBlockAppearances(
            [.. document.Blocks.Select(tokens => tokens.Select(AppearanceInputSpellings.Parse).ToImmutableArray())],
            document.Shown);
    }
}
