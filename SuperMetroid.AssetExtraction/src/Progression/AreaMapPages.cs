using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Progression;

/// <summary>
/// The layout the save stores each area map in (save-data orientation "Map tiles for saving to
/// SRAM" and "Area map tiles for Samus' current map"): two screens side by side, 32 by 32 tiles
/// each, 1024 Tilemap words at base 0x0000; area 0 0x0800-0x09ff, area 1 0x0a00-0x0bff, area 2
/// 0x0c00-0x0dff, area 3 0x0e00-0x0fff, area 4 0x1800-0x19ff, area 5 0x1a00-0x1bff.
///
/// The mini-map page resident on the VRAM tilemap writeback screen is page-major (PRE1): two 32-tile
/// tilemap pages and 128 bitplane bytes per page; a full tilemap fill clears only the Tilemap half.
/// </summary>
public static partial class AreaMapPages
{
    public const int PageWidthInTiles = 32;

    public const int BitPlaneBytesPerPage = 128;
    private const int TilemapWordsPerPage = PageWidthInTiles * PageWidthInTiles;
    private const int FirstCellBit = 0x80;

    /// <summary>The BitPlane byte: four bytes of eight cells for each row, the row's lower cells at bit 80.</summary>
    public static int GetBitByteIndex(Position16<MapTiles> cell)
    {
        ValidateCoordinate(cell);
        // A right-screen cell moves to the second 128-byte page. For example, cell (40, 3) gives
        // 128 + 3 * 4 + (8 >> 3) = 141.
        return (cell.X < PageWidthInTiles ? 0 : BitPlaneBytesPerPage) + (cell.Y * 4) + ((cell.X & 0x1F) >> 3);
    }

    /// <summary>The Tilemap word: 32 words for each row, the left screen first.</summary>
    public static int GetTilemapWordIndex(Position16<MapTiles> cell)
    {
        ValidateCoordinate(cell);
        // The right screen starts at word 1024. For example, cell (40, 3) gives 1024 + 3 * 32 + 8
        // = 1128.
        return (cell.X < PageWidthInTiles ? 0 : TilemapWordsPerPage) + (cell.Y * PageWidthInTiles) + (cell.X & 0x1F);
    }

    /// <summary>The bit within the byte: bit 80 holds the byte's lowest cell, toward the left edge.</summary>
    public static int GetBitMask(int mapX)
    {
        // The uint cast also rejects negative values.
        if ((uint)mapX >= 64)
            throw new ArgumentOutOfRangeException(nameof(mapX));
        // For example, mapX 10 gives 0x80 >> 2 = 0x20, and mapX 42 gives the same mask.
        return FirstCellBit >> (mapX & 7);
    }

    private static void ValidateCoordinate(Position16<MapTiles> cell)
    {
        // Bounds are the 64-tile width of two screens and the 32-tile height of one.
        if (cell.X >= 64)
            throw new ArgumentOutOfRangeException(nameof(cell), "Map X lies outside the 64-tile area map.");
        if (cell.Y >= 32)
            throw new ArgumentOutOfRangeException(nameof(cell), "Map Y lies outside the 32-tile area map.");
    }
}
