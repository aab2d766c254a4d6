using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Map;

/// <summary>
/// Combines an area map's static shape with the explored tiles and the acquired area map to
/// produce the map that is shown.
/// </summary>
public static partial class AreaMapProjection
{
    /// <summary>
    /// Projects static map shape with dynamic knowledge to produce shown map.
    /// </summary>
    public static ShownAreaMap Project(
        IAreaMapView map,
        SharedGameState system,
        MapRevealMode revealMode = MapRevealMode.None
    )
    {
        Ensure.NotNull(map, nameof(map));
        Ensure.NotNull(system, nameof(system));

        // The map is 32 rows by 64 columns, 2048 cells, stored row by row. For example, row 2,
        // column 5 is index 2 * 64 + 5 = 133.
        ShownMapCell[] cells = new ShownMapCell[2048];
        // Acquisition depends only on the area, so it is read once rather than for each cell.
        bool acquired = system.HasAreaMap(map.Area);

        for (int row = 0; row < 32; row++)
        {
            for (int column = 0; column < 64; column++)
            {
                Position16<MapTiles> cell = new(column, row);
                bool explored = system.IsMapTileExplored(map.Area, cell);
                // An explored tile shows whatever the reveal mode is. A hidden cell still gets an
                // entry, as MapCell.Empty, so the array keeps all 2048 slots.
                cells[row * 64 + column] = explored
                    ? ShownMapCell.Explored(map.Cell(cell))
                    : AreaMapVisibility.IsVisible(explored, acquired, map.IsRevealedByMapStation(cell),
                                map.IsDiscoverable(cell), revealMode)
                        ? ShownMapCell.Unexplored(map.Cell(cell))
                        : ShownMapCell.Unexplored(MapCell.Empty);
            }
        }

        // ToArray makes a copy, so the immutable array shares no storage with the working array.
        return new ShownAreaMap(ImmutableCollectionsMarshal.AsImmutableArray(cells.ToArray()));
    }
}
