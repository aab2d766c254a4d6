using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Save-station placement that targets one progression load marker.</summary>
/// <param name="Station">Marker written into save and loading progression data.</param>
public sealed partial record SaveStationPlace(LoadStation Station) : RoomObjectRoomArgument;
