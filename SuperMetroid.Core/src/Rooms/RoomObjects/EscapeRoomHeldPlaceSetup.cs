/*
 * Places an escape-room held place, reporting a fixed object kind and passing its set-up to the
 * family setups with no arguments.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

sealed partial record EscapeRoomHeldPlaceSetup : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKind.EscapeRoomHeldPlace;

    internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpEscapeRoomHeldPlace();
}
