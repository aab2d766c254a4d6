namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// An enemy pass event requesting one terrain mutation of the Baby Metroid wall.
/// The event carries only the spawn request; the shape is looked up from the mutation
/// identity when the wall object is spawned.
/// </summary>
public sealed partial record BabyMetroidWallChange(
    RoomObjectSpawnRequest<BabyMetroidWallMutation> Request) : EnemyPassEvent;
