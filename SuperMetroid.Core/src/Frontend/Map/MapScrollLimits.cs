/*
 * Finds the outermost revealed columns and rows of a 64 by 32 map-cell grid and turns them into
 * pixel bounds at 8 px per cell. OfRevealedPlane chooses the reveal test: cells revealed by the
 * map station if the area's map is downloaded, otherwise explored tiles. It then passes that test
 * to Scan.
 */
using static System.Linq.Enumerable;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>Each axis's pixel range of revealed cells, at 8 px per map cell.</summary>
public readonly partial record struct MapScrollLimits
{
    internal MapScrollLimits(int left, int right, int top, int bottom)
    {
        Left = left;
        Right = right;
        Top = top;
        Bottom = bottom;
    }

    public int Left { get; init; }

    public int Right { get; init; }

    public int Top { get; init; }

    public int Bottom { get; init; }

    /// <summary>Scans <paramref name="map" /> for its revealed cells.</summary>
    /// <remarks>
    ///     Where the area's map has been downloaded, the cells revealed by the map station count; otherwise only those
    ///     explored.
    /// </remarks>
    public static MapScrollLimits OfRevealedPlane(IAreaMapView map, SharedGameState system)
    {
        Ensure.NotNull(map);
        Ensure.NotNull(system);

        // The download check runs once here, so every cell in the scan uses the same test.
        var downloaded = system.HasAreaMap(map.Area);

        return Scan(cell => downloaded ? map.IsRevealedByMapStation(cell) :
            system.IsMapTileExplored(map.Area, cell));
    }

    public static MapScrollLimits Scan(Func<Position16<MapTiles>, bool> isRevealed)
    {
        Ensure.NotNull(isRevealed);

        // With no revealed cell, these defaults stand: the Unrevealed columns, and rows 1 and 11
        // (8 and 88 px).
        var left = MapFramingDefinitions.UnrevealedLeftColumn;
        var right = MapFramingDefinitions.UnrevealedRightColumn;
        var top = 1;
        var bottom = 11;

        // Each column test may query all 32 rows, so one sweep can make up to 2048 calls.
        for (var x = 0; x < 64; x++)
        {
            if (RevealedColumn(x))
            {
                left = x;

                break;
            }
        }

        for (var x = 63; x >= 0; x--)
        {
            if (RevealedColumn(x))
            {
                right = x;

                break;
            }
        }

        for (var y = 0; y < 32; y++)
        {
            if (RevealedRow(y))
            {
                top = y;

                break;
            }
        }

        for (var y = 31; y >= 0; y--)
        {
            if (RevealedRow(y))
            {
                bottom = y;

                break;
            }
        }

        // Cell indices become pixels. For example, revealed columns 3 to 10 give Left 24 and Right
        // 80.
        return new(left * 8,
            right * 8,
            top * 8,
            bottom * 8);

        bool RevealedColumn(int x)
        {
            // Any stops at the first revealed cell.
            return Range(0, 32).Any(y => isRevealed(new(x, y)));
        }

        bool RevealedRow(int y)
        {
            return Range(0, 64).Any(x => isRevealed(new(x, y)));
        }
    }
}
