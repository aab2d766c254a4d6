using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>What opens a placed grey door, and the door it locks.</summary>
internal sealed partial record GreyDoorOpening(GreyDoorCondition Condition, DoorLock Door) : IStateGraphNode;
