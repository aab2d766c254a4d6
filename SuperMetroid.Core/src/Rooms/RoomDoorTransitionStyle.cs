namespace SuperMetroid.Core.Rooms;

/// <summary>How a room's door transition runs.</summary>
public enum RoomDoorTransitionStyle
{
    ObjectsOnly,
}
