/*
 * Places a colored door together with its lock: the room object kind is looked up from the door
 * variant, and setup passes both variant and lock to the family setups.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record ColoredDoorSetup(ColoredDoorVariant Door, DoorLock LockedBy) 
    : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKindDefinitions.ColoredDoors[Door];
    internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpColoredDoor(Door, LockedBy);
    internal override bool StandsOffTheRoom => true;
}
