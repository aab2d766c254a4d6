/*
 * Pairs a map cell with the shade it is drawn in. The two factory methods fix that shade to
 * explored or unexplored for the given cell.
 */
using SuperMetroid.Core.Map;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Map;

/// <summary>A map cell paired with its display shade.</summary>
[StateGraph(External = false)]
public readonly partial record struct ShownMapCell(MapCell Cell, MapCellShade Shade)
{
    public static ShownMapCell Explored(MapCell cell) => new(cell, MapCellShade.Explored);
    public static ShownMapCell Unexplored(MapCell cell) => new(cell, MapCellShade.Unexplored);
}
