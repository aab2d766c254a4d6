/*
 * Turns a marked load station into a file-select map pixel point, using the room its door leads to
 * and Samus's position in that room.
 */
using System;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

public static partial class FileSelectMapLoadAnchors
{
    public static Position16<MapPixels> Get(LoadStation station)
    {
        // Unmarked stations have no anchor and are rejected.
        if (!MapSaveMarkers.IsMarked(station))
        {
            throw new ArgumentOutOfRangeException(
                nameof(station), station, "The station has no save-map marker.");
        }

        var marker = LoadStationPlacements.Placement(station);
        RoomDefinition room = marker.Door.DestinationRoom;
        Position16<RoomPixels> position = marker.SamusPosition;
        // Room map cell plus Samus's screen offset, shifted left 3 (times 8): room X 10 with
        // screen 2 gives 96.
        return new Position16<MapPixels>(
            (room.MapPosition.X + RoomGridConversions.PixelToScreen(position.X)) << 3,
            (room.MapPosition.Y + RoomGridConversions.PixelToScreen(position.Y)) << 3);
    }
}
