using SuperMetroid.Core;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// The game's own exploration rules over a decoded area map: a cell is discoverable and reveals
/// the cell above as its stock look says (AreaMapExplorationRules), and a map station reveals the
/// installation's station cells (row-major indices of the 64 x 32 grid).
/// </summary>
public sealed partial class AreaMapStockRules : IAreaMapView
{
    private readonly IAreaMapView cells;
    private readonly HashSet<int> stationCells;

    public AreaMapStockRules(IAreaMapView cells, HashSet<int> stationCells)
    {
        this.cells = Ensure.NotNull(cells, nameof(cells));
        this.stationCells = Ensure.NotNull(stationCells, nameof(stationCells));
    }

    public AreaId Area => cells.Area;

    public MapCell Cell(Position16<MapTiles> cell) => cells.Cell(cell);

    public bool IsDiscoverable(Position16<MapTiles> cell) => AreaMapExplorationRules.IsDiscoverable(Cell(cell));

    public bool IsRevealedByMapStation(Position16<MapTiles> cell) =>
        stationCells.Contains(AreaMapSize.Extent.RowMajorIndex(cell));

    public bool RevealsCellAbove(Position16<MapTiles> cell) => AreaMapExplorationRules.RevealsCellAbove(Cell(cell));
}
