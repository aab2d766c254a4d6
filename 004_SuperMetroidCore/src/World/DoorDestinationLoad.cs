namespace SuperMetroid.Core.World;

using SuperMetroid.Core.Rooms.Doors;

[StateNode]
internal sealed partial record DoorDestinationLoad(
    DoorOpeningSourceView SourceView,
    RoomScope Destination);
