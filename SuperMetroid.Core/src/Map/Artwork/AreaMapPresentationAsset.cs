/*
 * Snapshots an area's authored map artwork, together with the discovery rules of another map view,
 * into one flat array of 2048 entries covering a 64-by-32 grid. The constructor asks the rules
 * object once per position and stores its answers. After that, queries read only the stored array
 * and never call back into the rules. Every query goes through Index, which rejects coordinates
 * past the grid.
 */
using SuperMetroid.Core.Map;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Map.Artwork;

/// <summary>Authored map artwork mapped back to the presented cells of its area.</summary>
[StateGraph(External = false)]
public sealed partial class AreaMapPresentationAsset : IAreaMapView
{
    private readonly ExploredMapCell[] cells;
    public AreaId Area { [StateGraph(Instance = true)] get; }

    internal AreaMapPresentationAsset([StateGraphArgument(Instance = true)] MapCell[] cells, [StateGraphArgument(Instance = true)] IAreaMapView rules)
    {
        Ensure.NotNull(cells, nameof(cells));
        Ensure.NotNull(rules, nameof(rules));
        // 2048 is 64 × 32, so there is exactly one input cell for each grid position.
        Ensure.LengthEqual(cells, 2048, nameof(cells));
        Area = rules.Area;
        this.cells = new ExploredMapCell[cells.Length];
        for (int y = 0; y < 32; y++)
            for (int x = 0; x < 64; x++)
            {
                Position16<MapTiles> position = new(x, y);
                int index = Index(position);
                // This reads the input at the same index it writes to, so the input array must
                // already be in the row-major order that Index uses.
                this.cells[index] = new(cells[index])
                {
                    Discoverable = rules.IsDiscoverable(position),
                    RevealedByMapStation = rules.IsRevealedByMapStation(position),
                    RevealsCellAbove = rules.RevealsCellAbove(position),
                };
            }
    }
    public MapCell Cell(Position16<MapTiles> cell) => cells[Index(cell)].Look;
    public bool IsDiscoverable(Position16<MapTiles> cell) => cells[Index(cell)].Discoverable;
    public bool IsRevealedByMapStation(Position16<MapTiles> cell) => cells[Index(cell)].RevealedByMapStation;
    public bool RevealsCellAbove(Position16<MapTiles> cell) => cells[Index(cell)].RevealsCellAbove;
    private static int Index(Position16<MapTiles> cell)
    {
        // Because the check is done here, every public query fails with the same argument error
        // for a cell outside the grid.
        if (cell.X >= 64 || cell.Y >= 32)
            throw new ArgumentOutOfRangeException(nameof(cell), "The cell lies outside the area map.");
        return AreaMapSize.Extent.RowMajorIndex(cell);
    }

    [StateGraph(External = false)]
    private readonly partial record struct ExploredMapCell(MapCell Look)
    {
        internal required bool Discoverable { get; init; }
        internal required bool RevealedByMapStation { get; init; }
        internal required bool RevealsCellAbove { get; init; }
    }
}
