namespace SuperMetroid.Core.Spatial;

// Conversions between screen spaces.
public static partial class ScreenConversions
{
    #region Positions

    // Where a room-space position shows on screen, given the camera's room-space position.
    public static Offset16<ScreenPixels> RelativeToCamera(
        this Position16<RoomPixels> room, Position16<RoomPixels> camera)
    {
        Offset16<RoomPixels> offset = room - camera;
        // Components carry over unchanged: one room pixel is taken as exactly one screen pixel.
        return new Offset16<ScreenPixels>(offset.X, offset.Y);
    }

    #endregion
}
