namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// Where a room's warning is drawn: written over the background plane, after the doors, or in
/// front of the room's planes, after the overlay. The later names are the renderer's.
/// </summary>
public enum RoomWarningDepth
{
    WithBackground,
    WithForeground,

    AfterDoors = WithBackground,
    Plane0 = WithBackground,
    AfterOverlay = WithForeground,
}
