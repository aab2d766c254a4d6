/*
 * Describes one eye-door eye placement: its kind comes from looking up the orientation in the
 * eye-kind table, and set-up passes both the orientation and the door lock to the family setups.
 */
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Rooms.RoomObjects;

sealed partial record EyeDoorEyeSetup(EyeDoorOrientation Orientation, DoorLock LockedBy) : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKindDefinitions.EyeDoorEyes[Orientation];

    internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpEyeDoorEye(Orientation, LockedBy);
}
