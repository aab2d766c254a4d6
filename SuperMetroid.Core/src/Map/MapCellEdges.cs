using SuperMetroid.Core;

namespace SuperMetroid.Core.Map;

/// <summary>
/// What a given edge of a map cell looks like.
/// </summary>
public enum MapCellEdge
{
    Open,

    Wall,

    ElevatorShaft,
    Shutter,
}

/// <summary>What each side of a cell looks like. See <see cref="MapCell.Edges"/>.</summary>
public readonly partial record struct MapCellEdges(
    MapCellEdge Top,
    MapCellEdge Bottom,
    MapCellEdge Left,
    MapCellEdge Right)
{
    public static MapCellEdges Open { get; } =
        new(MapCellEdge.Open, MapCellEdge.Open, MapCellEdge.Open, MapCellEdge.Open);

    /// <summary>
    /// Sides always come in the order top, bottom, left, right. A left wall and right shaft give
    /// ".LeftWall.RightElevatorShaft"; all open gives "".
    /// </summary>
    public string Name
        => Segment("Top", Top) + Segment("Bottom", Bottom) + Segment("Left", Left) + Segment("Right", Right);

    /// <summary>
    /// Open sides add nothing, so an all-open cell ends at its kind or slope key.
    /// </summary>
    private static string Segment(string side, MapCellEdge edge)
        => edge == MapCellEdge.Open ? "" : "." + side + MapCellEdgeKeys.Installed.Of(edge);
}
