using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// What room objects ask of the room's enemies: the noob tube's and eye doors' projectiles, and
/// Draygon's wall cannons turned off.
/// </summary>
public interface IRoomObjectEnemyEffects : INoobTubeProjectileSpawner, IEyeDoorProjectileSpawner, IDraygonCannonControl
{
}
