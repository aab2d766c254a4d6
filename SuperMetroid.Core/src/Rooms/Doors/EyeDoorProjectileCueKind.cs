namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>What an eye door projectile's animation asks of it.</summary>
public enum EyeDoorProjectileCueKind
{
    AimAtSamus,
    StartFlight,
    StopMoving,
    Delete,
}
