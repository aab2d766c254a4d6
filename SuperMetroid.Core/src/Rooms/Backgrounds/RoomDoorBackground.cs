namespace SuperMetroid.Core.Rooms.Backgrounds;

using SuperMetroid.Core.Spatial;

/// <summary>
/// A window onto another room's backdrop, seen through a door during a transition.
/// </summary>
/// <param name="SourceRoom">The backdrop seen through the window.</param>
/// <param name="WindowOrigin">The window's top left corner in room-plane pixels.</param>
/// <param name="SourceOrigin">The source backdrop's top left corner in room-plane pixels.</param>
public sealed partial record RoomDoorBackground(
    RoomBackgroundLayer SourceRoom,
    Position16<PlanePixels> WindowOrigin,
    Position16<PlanePixels> SourceOrigin) : IStateGraphNode
{
    /// <summary>
    /// The window behind a door: both views move down to the view's shown row, and a door
    /// leading down sets the window one pixel higher.
    /// </summary>
    /// <param name="sourceRoom">The neighbour behind the door.</param>
    /// <param name="sourceView">The sealed source view's top left corner in room-plane pixels.</param>
    /// <param name="destinationView">The view the door leads into, its corner in room-plane pixels.</param>
    /// <param name="downward">Whether the door leads down into the neighbour.</param>
    public static RoomDoorBackground Begin(
        RoomBackgroundLayer sourceRoom,
        Position16<PlanePixels> sourceView,
        Position16<PlanePixels> destinationView,
        bool downward)
    {
        // Both origins move down by this same row, so the window and the backdrop behind it stay
        // aligned row for row.
        var shown = RoomView.ShownRow(32);
        // Only the window takes the one-pixel lift for a downward door; the source origin keeps
        // the shown row alone.
        return new RoomDoorBackground(
            sourceRoom,
            destinationView + new Offset16<PlanePixels>(0, shown) - new Offset16<PlanePixels>(0, downward ? 1 : 0),
            sourceView + new Offset16<PlanePixels>(0, shown));
    }
}
