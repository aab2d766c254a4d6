namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The animation segments of an eye door's body parts.</summary>
public enum EyeDoorPartSegment
{
    Still,
    LeftPulse,
    RightPulse,
}
