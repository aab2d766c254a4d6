namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The phase of one part of an eye door's body.</summary>
public enum EyeDoorPartPhase
{
    ClosingBehindSamus,
    Placed,
    Pulsing,
    Still,
}
