using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The scrolling skies' pages, each 32 rows of 32 tiles, and the sky each page sequence draws.
/// </summary>
public sealed partial class RoomSkyTilemaps
{
    /// <summary>The pages the land and ocean skies cycle through: land 0 to 4, ocean 0 to 3, 5 and 6.</summary>
    internal const int PageCount = 7;
    internal const int PageCells = SkyTilemap.Columns * SkyTilemap.RowsPerChunk;

    private readonly BackgroundTile[] pages;
    private readonly Dictionary<ScrollingSky, SkyTilemap> tilemaps = [];

    internal RoomSkyTilemaps(BackgroundTile[] pages)
    {
        if (Ensure.NotNull(pages).Length != PageCount * PageCells)
            throw new InvalidDataException($"The scrolling skies need {PageCount} pages of {PageCells} tiles.");
        this.pages = pages;
    }

    /// <summary>The first <paramref name="tiles"/> tiles of page <paramref name="page"/>.</summary>
    internal ReadOnlyMemory<BackgroundTile> Page(int page, int tiles)
    {
        if ((uint)page >= PageCount || (uint)tiles > PageCells)
            throw new ArgumentOutOfRangeException(nameof(page), page, $"A sky page is 0 to {PageCount - 1} and holds {PageCells} tiles.");
        return pages.AsMemory(page * PageCells, tiles);
    }

    /// <summary>The whole tilemap a sky scrolls through.</summary>
    internal SkyTilemap Tilemap(ScrollingSky sky)
    {
        lock (tilemaps)
        {
            if (!tilemaps.TryGetValue(sky, out var tilemap))
                tilemaps.Add(sky, tilemap = new SkyTilemap(pages, sky));
            return tilemap;
        }
    }

    /// <summary>Row <paramref name="row"/> of page <paramref name="page"/> of the sky pages.</summary>
    internal static ReadOnlySpan<BackgroundTile> Row(ReadOnlySpan<BackgroundTile> pages, int page, int row) =>
        pages.Slice(page * PageCells + row * SkyTilemap.Columns, SkyTilemap.Columns);
}
