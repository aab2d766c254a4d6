/*
 * Names the elevator platform's three brightness looks; the default value 0 is Dim.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal enum ElevatorPlatformDraw
{
    Dim,
    Glowing,
    Bright,
}
