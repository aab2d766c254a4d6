namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The animation segments of an eye door's shot.</summary>
public enum EyeDoorProjectileSegment
{
    Shot,
    Fired,
    Impact,
}
