/*
 * Maps a Tourian access floor state to its terrain change by looking it up in the definitions'
 * Floors table.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Areas.Tourian;

internal static partial class TourianAccessFloors
{
    public static TerrainChange ForState(TourianAccessFloor floor) =>
        TourianAccessObjectDefinitions.Floors[floor];
}
