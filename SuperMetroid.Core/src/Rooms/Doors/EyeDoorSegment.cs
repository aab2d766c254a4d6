namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The animation segments of an eye door's eye.</summary>
public enum EyeDoorSegment
{
    Closed,
    Opening,
    Watching,
    Blinking,
    Flinching,
    OpeningFlash,
}
