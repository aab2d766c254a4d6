namespace SuperMetroid.AssetExtraction.Rooms;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// One scrolling sky's block grid: its eight chunks in span order, each a page of 32 block rows.
/// </summary>
public sealed partial class SkyTilemap
{
    /// <summary>Block columns across the whole grid.</summary>
    public const int Columns = 32;

    /// <summary>Block rows in each chunk.</summary>
    internal const int RowsPerChunk = 32;

    /// <summary>Block rows in the grid.</summary>
    internal const int Rows = ScrollingSkyChunks.ChunkCount * RowsPerChunk;

    /// <summary>
    /// 32 columns by 256 rows is 8192 tiles.
    /// </summary>
    private readonly BackgroundTile[] tiles = new BackgroundTile[Columns * Rows];

    /// <param name="pages">The sky pages.</param>
    /// <param name="sky">Which sky's chunk list to read.</param>
    public SkyTilemap(ReadOnlySpan<BackgroundTile> pages, ScrollingSky sky)
    {
        Sky = sky;

        for (var row = 0; row < Rows; row++)
        {
            // Example: grid row 100 lies in chunk 3 and is row 4 of that chunk's page.
            var page = ScrollingSkyChunks.PageOf(sky, row / RowsPerChunk);
            // CopyTo throws if the returned row is longer than Columns; a shorter row leaves the
            // rest of the grid row at default tiles.
            RoomSkyTilemaps.Row(pages, page, row % RowsPerChunk)
                .CopyTo(tiles.AsSpan(start: row * Columns, length: Columns));
        }
    }

    public ScrollingSky Sky { get; }

    /// <summary>Row-major, 32 block columns by 256 block rows.</summary>
    public ReadOnlySpan<BackgroundTile> Tiles => tiles;
}
