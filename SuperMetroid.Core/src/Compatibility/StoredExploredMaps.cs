/*
 * Keeps an explored-cell grid for each area in a fixed slot order, plus one live grid that cells
 * are marked on. StoreLiveMap and LoadLiveMap copy whole grids between the live grid and an area's
 * slot, and LoadStoredMap builds a slot's grid from a list of cells. ReadPastScrollCells treats
 * all the slots as one run of bytes, eight cells to a byte, and sorts a single byte into one of
 * three readings. Every area passed in must be one listed at construction, or the call throws.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

// Up to eight stored explored maps, 64 cells by 32 rows each, one per area, kept in the order the game stores
// them; a camera scroll check reads them as one run of bytes.
public sealed partial class StoredExploredMaps<TArea> : IStateGraphNode
    where TArea : struct, Enum
{
    /// <summary>
    /// With these values a half-row is 32 cells, a row 64, and a map 2048 cells. A map is 256
    /// bytes: 128 for the left halves of all 32 rows, then 128 for the right halves.
    /// </summary>
    private const int KeptMapCount = 8;
    private const int RunCells = 8;
    private const int RunsPerHalfRow = 4;
    private const int Rows = 32;
    private const int HalfWidth = RunCells * RunsPerHalfRow;
    private const int Width = HalfWidth * 2;
    private const int MapCells = Width * Rows;
    private const int RunsPerHalf = RunsPerHalfRow * Rows;
    private const int RunsPerMap = 2 * RunsPerHalf;

    public enum RunReading
    {
        NothingExplored,
        OnlyLastCellExplored,
        OtherwiseExplored
    }

    /// <summary>
    /// Fixes which area sits in which slot; slot i covers bytes 256 × i up to 256 × i + 255 of the
    /// run.
    /// </summary>
    private readonly IReadOnlyList<TArea> _storedOrder;
    /// <summary>
    /// Holds one 2048-cell grid per area in the stored order; cell (x, y) sits at index y × 64 + x.
    /// </summary>
    private readonly Dictionary<TArea, bool[]> _stored;
    /// <summary>
    /// This is the grid being marked now, kept apart from every stored grid except when
    /// StoreLiveMap or LoadLiveMap copies between them.
    /// </summary>
    private bool[] _live = new bool[MapCells];

    public StoredExploredMaps(IReadOnlyList<TArea> storedOrder)
    {
        Ensure.NotNull(storedOrder, nameof(storedOrder));
        // Rejects more than eight areas, or any area listed twice, because each area owns exactly
        // one slot.
        if (storedOrder.Count > KeptMapCount || storedOrder.Distinct().Count() != storedOrder.Count)
            throw new ArgumentException("The game keeps at most eight stored maps, one per area.", nameof(storedOrder));
        _storedOrder = storedOrder;
        _stored = storedOrder.ToDictionary(area => area, _ => new bool[MapCells]);
    }

    public void MarkLiveMapCell(Position16<MapTiles> cell) => _live[CellNumber(cell)] = true;

    /// <summary>
    /// ToArray copies the live grid, so marks made afterward leave the stored grid as it was.
    /// </summary>
    public void StoreLiveMap(TArea area) => _stored[Stored(area)] = _live.ToArray();

    /// <summary>
    /// ToArray copies here too, so marking the live grid afterward does not change the area's
    /// stored grid.
    /// </summary>
    public void LoadLiveMap(TArea area) => _live = _stored[Stored(area)].ToArray();

    /// <summary>
    /// Replaces the area's grid with a fresh one holding only the given cells. A cell listed twice
    /// is simply marked again, and an off-map cell throws before the old grid is replaced.
    /// </summary>
    public void LoadStoredMap(TArea area, IEnumerable<Position16<MapTiles>> explored)
    {
        bool[] map = new bool[MapCells];
        foreach (Position16<MapTiles> cell in Ensure.NotNull(explored, nameof(explored)))
            map[CellNumber(cell)] = true;
        _stored[Stored(area)] = map;
    }

    /// <summary>
    /// Clears the grid in place, so the area keeps its array and its slot.
    /// </summary>
    public void ClearStoredMap(TArea area) => Array.Clear(_stored[Stored(area)]);

    public void ClearLiveMap() => Array.Clear(_live);

    // Reads the byte cellsPast bytes into the stored maps, taken one after another in their stored order. A byte
    // holds eight cells; each map is its left 32-cell half followed by its right half, four bytes a half-row.
    public RunReading ReadPastScrollCells(int cellsPast)
    {
        // Each map spans 256 bytes, so this division picks the slot.
        int mapIndex = Ensure.AtLeastZero(cellsPast, nameof(cellsPast)) / RunsPerMap;
        if (mapIndex >= KeptMapCount)
            throw new ArgumentOutOfRangeException(nameof(cellsPast), cellsPast,
                "A camera scroll check indexes past every stored explored map, into memory the port does not reproduce.");
        // A map slot no area uses reads as nothing explored.
        if (mapIndex >= _storedOrder.Count)
            return RunReading.NothingExplored;
        // For example, cellsPast 133 gives slot 0 and byte 133. 133 / 128 = 1 picks the right half
        // (x starts at 32), 133 % 4 = 1 adds 8 (x = 40), and (133 % 128) / 4 = 1 gives row 1, so
        // cells 40 to 47 of row 1 are read.
        int runNumber = cellsPast % RunsPerMap;
        int startX = runNumber / RunsPerHalf * HalfWidth + runNumber % RunsPerHalfRow * RunCells;
        int row = runNumber % RunsPerHalf / RunsPerHalfRow;
        bool[] map = _stored[_storedOrder[mapIndex]];
        int explored = 0;
        for (int x = startX; x < startX + RunCells; x++)
            if (map[row * Width + x]) explored++;
        // The reading only separates three cases: no cell set, the eighth cell set alone, or any
        // other mix. Which other cells are set is not reported.
        if (explored == 0) return RunReading.NothingExplored;
        return explored == 1 && map[row * Width + startX + RunCells - 1]
            ? RunReading.OnlyLastCellExplored
            : RunReading.OtherwiseExplored;
    }

    private static int CellNumber(Position16<MapTiles> cell)
    {
        // Only these upper bounds are checked. The index follows the same layout as the stored
        // grids, for example (40, 1) becomes 1 × 64 + 40 = 104.
        if (cell.X >= Width || cell.Y >= Rows)
            throw new ArgumentOutOfRangeException(nameof(cell), cell, "A map cell lies within the 64-by-32 map.");
        return cell.Y * Width + cell.X;
    }

    private TArea Stored(TArea area)
    {
        // Returns the area unchanged and only guards the lookups. Without it, StoreLiveMap's
        // dictionary assignment would add an entry for an unlisted area instead of failing.
        if (!_stored.ContainsKey(area))
            throw new ArgumentOutOfRangeException(nameof(area), area, "The game stores no explored map for this area.");
        return area;
    }

    #region State graph

    [SetsRequiredMembers]
    private StoredExploredMaps(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Reads the three fields in the order the writer below writes them: stored order, stored
        // grids, then live grid.
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_0);
        _storedOrder = __reader.Read<IReadOnlyList<TArea>>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_1);
        _stored = __reader.Read<Dictionary<TArea, bool[]>>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_2);
        _live = __reader.Read<bool[]>();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_StoredExploredMaps_1(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_StoredExploredMaps_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_StoredExploredMaps_1(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_0);
        __writer.Write(_storedOrder);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_1);
        __writer.Write(_stored);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_2);
        __writer.Write(_live);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_StoredExploredMaps_1(IStateGraphVisitor __visitor)
    {
        // All three fields are reported as children, in the same order they are written.
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_0, _storedOrder);
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_1, _stored);
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_2, _live);
    }

    private void __StateVisit_SuperMetroid_Core_Compatibility_StoredExploredMaps_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_StoredExploredMaps_1(__visitor);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_0 = new StateGraphField("SuperMetroid.Core.Compatibility.StoredExploredMaps`1", "_storedOrder");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_1 = new StateGraphField("SuperMetroid.Core.Compatibility.StoredExploredMaps`1", "_stored");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_StoredExploredMaps_1_2 = new StateGraphField("SuperMetroid.Core.Compatibility.StoredExploredMaps`1", "_live");

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StoredExploredMaps<TArea>))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.StoredExploredMaps`1", typeof(TArea)), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_StoredExploredMaps_1(__writer), static (__reader) => new StoredExploredMaps<TArea>(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_StoredExploredMaps_1(__visitor), null);
        // Registers the sequence, array and dictionary shapes that match the three fields' types.
        __registry.Sequence<TArea>();
        __registry.Array<bool>();
        __registry.Dictionary<TArea, bool[]>();
    }

    #endregion
}
