namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Places the escape gate into Mother Brain's room.</summary>
internal sealed partial record MotherBrainEscapeRoomGateSetup : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKind.MotherBrainEscapeRoomGate;

    /// <summary>
    /// Carries no data, so the family setup call takes no arguments.
    /// </summary>
    internal override void SetUp(IRoomObjectFamilySetups setups)
    {
        setups.SetUpMotherBrainEscapeRoomGate();
    }
}
