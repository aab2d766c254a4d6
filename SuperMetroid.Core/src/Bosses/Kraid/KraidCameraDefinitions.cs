/*
 * Two fixed tables set the scroll state of each screen in a two-by-two grid.
 */
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

internal static partial class KraidCameraDefinitions
{
    /// <summary>
    /// Only screen (0,1) can scroll here, aligned to top; the other three are closed.
    /// </summary>
    public static readonly ScreenScrollChange[] InitialScrolls =
    [
        new(new(0, 0), RoomScrollState.Closed),
        new(new(1, 0), RoomScrollState.Closed),
        new(new(0, 1), RoomScrollState.OpenAlignedToTop),
        new(new(1, 1), RoomScrollState.Closed)
    ];

    /// <summary>
    /// Opens the whole top row and aligns both bottom screens to top.
    /// </summary>
    public static readonly ScreenScrollChange[] GrownScrolls =
    [
        new(new(0, 0), RoomScrollState.Open),
        new(new(1, 0), RoomScrollState.Open),
        new(new(0, 1), RoomScrollState.OpenAlignedToTop),
        new(new(1, 1), RoomScrollState.OpenAlignedToTop)
    ];
}
