namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>What a shot does to an eye door.</summary>
public enum EyeDoorHit
{
    Counts,
    Flinches,
    DestroysAtOnce,
}
