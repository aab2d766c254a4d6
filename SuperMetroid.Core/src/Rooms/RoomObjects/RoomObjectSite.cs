/*
 * Tells whether a room object sits on the room grid, and whether the Bomb Torizo hand remains.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

public enum RoomObjectSite
{
    RoomGrid,
    OffTheRoom,
}

public interface IRoomObjectPresence
{
    bool BombTorizoHandRemains { get; }
}
