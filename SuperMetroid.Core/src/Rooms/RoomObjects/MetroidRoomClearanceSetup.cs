namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Places the Metroid-room clearance object for the watched Metroid room.
/// </summary>
internal sealed partial record MetroidRoomClearanceSetup(WatchedMetroidRoom Watches) : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKind.MetroidRoomClearance;

    /// <summary>
    /// Dispatches to the clearance family setup, passing along the watched room this record
    /// carries.
    /// </summary>
    internal override void SetUp(IRoomObjectFamilySetups setups)
    {
        setups.SetUpMetroidRoomClearance(Watches);
    }
}
