/*
 * Describes one eye-door part placement: its kind comes from looking up the part in the part-kind
 * table, and set-up passes the part and its door lock to the family setups.
 */
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Rooms.RoomObjects;

sealed partial record EyeDoorPartSetup(EyeDoorPart Part, DoorLock LockedBy) : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKindDefinitions.EyeDoorParts[Part];

    internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpEyeDoorPart(Part, LockedBy);
}
