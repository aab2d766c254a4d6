/*
 * Save station electricity segments; Cycle is 0, the default.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal enum SaveStationElectricitySegment
{
    Cycle,
    Deletion
}
