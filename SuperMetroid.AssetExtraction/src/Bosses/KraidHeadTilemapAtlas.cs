using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>One of Kraid's head frames as BG2 tiles, row after row, stored like any room
/// background tilemap.</summary>
public sealed partial class KraidHeadTilemapAtlas
{
    private readonly BackgroundTile[] tiles;

    internal KraidHeadTilemapAtlas(BackgroundTile[] tiles) => this.tiles = Ensure.NotNull(tiles);

    /// <summary>The head's tiles.</summary>
    public ReadOnlyMemory<BackgroundTile> Tiles => tiles;

    /// <summary>
    /// Reads a background tilemap document of whole 32x32 pages, the last of which may hold fewer
    /// cells; a head with no cells is refused.
    /// </summary>
    internal static KraidHeadTilemapAtlas Load(Stream json)
    {
        var document = JsonAssetDocument.Read<RoomBackgroundTilemapDocument>(json, ArtworkJson.Options, "Kraid head tilemap");
        if (document.Version != RoomBackgroundTilemapAtlas.Version || document.Pages is null || document.Pages.Any(page => page?.Cells is null))
            throw new InvalidDataException("A Kraid head tilemap requires the supported version and its pages.");
        int cells = document.Pages.Sum(page => page.Cells.Length);
        if (cells == 0 || document.Pages.Take(document.Pages.Length - 1).Any(page => page.Cells.Length != RoomBackgroundTilemapAtlas.PageCells))
            throw new InvalidDataException("A Kraid head tilemap requires its cells in whole pages.");
        return new([.. document.Pages.SelectMany(page => page.Cells).Select((cell, index) =>
            (cell ?? throw new InvalidDataException($"Kraid head cell {index} is null.")).Placement($"Kraid head cell {index}"))]);
    }

    /// <summary>Writes head tiles as a background tilemap document.</summary>
    internal static byte[] Write(ReadOnlySpan<BackgroundTile> tiles) => RoomBackgroundTilemapAtlas.Write(tiles);
}
