namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>The depth a room warning is drawn at.</summary>
public enum RoomWarningDepth
{
    AfterDoors,
    AfterOverlay,
    Plane0,
    WithBackground,
    WithForeground,
}
