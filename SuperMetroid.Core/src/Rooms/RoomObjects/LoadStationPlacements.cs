/*
 * Looks up a load station's placement in a definitions table keyed by station. A station with no
 * entry raises ArgumentOutOfRangeException instead of returning a default.
 */
using System;

using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.RoomObjects;

public static partial class LoadStationPlacements
{
    public static LoadStationPlacement Placement(LoadStation station) =>
        LoadStationPlacementDefinitions.ByStation.TryGetValue(Ensure.NotNull(station), out LoadStationPlacement value)
            ? value
            : throw new ArgumentOutOfRangeException(nameof(station), station, "Not a load station.");
}
