/*
 * Downward gate placement setup: reports its kind and hands set-up to the downward-gate step of
 * the family setups.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record DownwardGateSetup : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKind.DownwardGate;

    internal override void SetUp(IRoomObjectFamilySetups setups)
        => setups.SetUpDownwardGate();
}
