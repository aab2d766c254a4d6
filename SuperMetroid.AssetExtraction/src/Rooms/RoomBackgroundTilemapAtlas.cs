/*
 * Holds one background tilemap's tiles and converts them to and from a versioned JSON document of
 * pages. Write splits the tiles into 1024-cell pages. Load flattens the pages back, checks their
 * count against an expected byte length at two bytes per cell and turns each cell into a placed
 * tile.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// One background tilemap's tiles, row by row, 32 to a row; a page is 32 rows.
/// </summary>
public sealed partial class RoomBackgroundTilemapAtlas
{
    internal const int Version = 1;
    internal const int PageCells = 32 * 32;

    private readonly BackgroundTile[] tiles;

    internal RoomBackgroundTilemapAtlas(BackgroundTile[] tiles) => this.tiles = Ensure.NotNull(tiles);

    /// <summary>The tilemap's tiles.</summary>
    public ReadOnlyMemory<BackgroundTile> Tiles => tiles;

    /// <summary>Reads a tilemap document that must hold exactly <paramref name="byteCount"/> bytes of tilemap words.</summary>
    internal static RoomBackgroundTilemapAtlas Load(Stream json, int byteCount)
    {
        var document = JsonAssetDocument.Read<RoomBackgroundTilemapDocument>(json, ArtworkJson.Options, "room background tilemap");
        if (document.Version != Version || document.Pages is null || document.Pages.Any(page => page?.Cells is null))
            throw new InvalidDataException("A room background tilemap requires the supported version and its pages.");
        var cells = document.Pages.SelectMany(page => page.Cells).ToArray();
        // An odd byte count always fails. Every page but the last must be full, while the last may
        // be shorter: 2560 bytes expects 1280 cells, one page of 1024 and then one of 256. An
        // empty page list passes only for zero bytes.
        if (byteCount % 2 != 0 || cells.Length != byteCount / 2
            || document.Pages.Take(document.Pages.Length - 1).Any(page => page.Cells.Length != PageCells))
            throw new InvalidDataException($"A room background tilemap requires {byteCount / 2} cells in whole pages.");
        return new([.. cells.Select((cell, index) => (cell ?? throw new InvalidDataException($"Room background cell {index} is null."))
            .Placement($"Room background cell {index}"))]);
    }

    /// <summary>Writes tiles as a tilemap document.</summary>
    internal static byte[] Write(ReadOnlySpan<BackgroundTile> tiles)
    {
        // Chunk leaves the last page short when the tile count is not a multiple of 1024, which
        // matches what Load accepts.
        var cells = tiles.ToArray().Select(RoomBackgroundTilemapCell.Of).ToArray();
        var document = new RoomBackgroundTilemapDocument
        {
            Version = Version,
            Pages = [.. cells.Chunk(PageCells).Select(page => new RoomBackgroundTilemapPage { Cells = page })],
        };
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<RoomBackgroundTilemapDocument>(ArtworkJson.Options));
    }
}
