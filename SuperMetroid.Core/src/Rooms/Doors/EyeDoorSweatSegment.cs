namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The animation segments of an eye door's sweat drop.</summary>
public enum EyeDoorSweatSegment
{
    Falling,
    HitFloor,
}
