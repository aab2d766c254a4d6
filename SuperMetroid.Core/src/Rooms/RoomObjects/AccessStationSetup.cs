/*
 * Pairs one station access rule with its room-object kind and passes its setup on to the family
 * setups for that rule.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Static setup for one access-station template.</summary>
internal sealed partial record AccessStationSetup(StationAccessRule Station) : RoomObjectPlacementSetup
{
    /// <summary>
    /// Looked up from the shared table on each read, keyed by Station.
    /// </summary>
    internal override RoomObjectKind Kind => RoomObjectKindDefinitions.AccessStations[Station];
    internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpAccessStation(Station);
}
