namespace SuperMetroid.Core.Rooms.RoomObjects;

public abstract partial record RoomObjectRoomArgument;
