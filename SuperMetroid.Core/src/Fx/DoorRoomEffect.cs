namespace SuperMetroid.Core.Fx;

using SuperMetroid.Core.Rooms.Doors;

public sealed partial record DoorRoomEffect(DoorDefinition Door, RoomEffectDefinition Effect) : IStateGraphNode;
