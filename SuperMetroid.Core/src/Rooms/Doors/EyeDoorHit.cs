namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>What a shot does to an eye door.</summary>
public enum EyeDoorHit
{
    Counts,
    /// <summary>The same as <see cref="Counts"/>: a counted hit the eye flinches at.</summary>
    Flinches = Counts,
    DestroysAtOnce,
}
