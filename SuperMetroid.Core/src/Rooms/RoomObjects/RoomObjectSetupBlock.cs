/*
 * Names the blocks a room object setup draws: six parent blocks, a struck critter wall and two
 * treadmill looks.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

public enum RoomObjectSetupBlock
{
    BombBlockParent,
    CrumbleBlockParent,
    SpeedBoosterBlockParent,
    ShotBlockParent,
    PowerBombBlockParent,
    SuperMissileBlockParent,
    CritterWallStruck,
    TreadmillIdle,
    TreadmillRunning,
}
