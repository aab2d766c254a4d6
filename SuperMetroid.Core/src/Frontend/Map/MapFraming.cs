using System.Runtime.CompilerServices;

using SuperMetroid.Core;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// One map screen's viewport geometry, in upper-screen pixel space: its centre line, the four
/// edges of its window, and the arrow's drop.
/// </summary>
[StateGraph]
public sealed partial record MapFraming(
    int CentreLine,
    int LeftEdge,
    int RightEdge,
    int TopEdge,
    int BottomEdge,
    // The arrow's downward offset.
    int ArrowDrop);

/// <summary>Concrete <see cref="MapFraming"/> values — the viewport geometry of each map screen.</summary>
[StateGraphCatalog(typeof(MapFramingDefinitions))]
public static partial class MapFramingDefinitions
{
    public const int UnrevealedLeftColumn = 26;
    public const int UnrevealedRightColumn = 28;
    public const int UnrevealedTopRow = 1;
    public const int UnrevealedBottomRow = 11;
    /// <summary>
    /// Horizontal midpoint of both framings: (24 + 232) / 2 = 128.
    /// </summary>
    public const int CentreColumn = 128;
    public const int RowMiddleAboveCentredLine = 16;
    /// <summary>
    /// These columns sit 96 either side of CentreColumn: 128 − 96 = 32, 128 + 96 = 224.
    /// </summary>
    public const int MarkerLeftmostColumn = 32;
    public const int MarkerRightmostColumn = 224;
    public const int MarkerTopLine = 64;
    /// <summary>
    /// Smallest TopEdge among the framings below: FileSelect uses 40, Pause 56.
    /// </summary>
    public const int LowestMapTop = 40;

    /// <summary>The file-select screen's map framing — its window extent and arrow band.</summary>
    [StateGraph(typeof(MapFramingDefinitions))]
    public static MapFraming FileSelect { get; } = new(
        CentreLine: 112,
        LeftEdge: 24,
        RightEdge: 232,
        TopEdge: 40, // == LowestMapTop.
        BottomEdge: 145,
        ArrowDrop: 0);

    /// <summary>The pause screen's map framing.</summary>
    [StateGraph(typeof(MapFramingDefinitions))]
    public static MapFraming Pause { get; } = new(
        CentreLine: 128,
        LeftEdge: 24,
        RightEdge: 232,
        TopEdge: 56,
        BottomEdge: 177,
        ArrowDrop: 24);
}
