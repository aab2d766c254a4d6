namespace SuperMetroid.Core.World;

using SuperMetroid.Core.Rooms.Doors;

[StateGraph]
internal sealed partial record DoorDestinationLoad(
    DoorOpeningSourceView SourceView,
    RoomScope Destination);
