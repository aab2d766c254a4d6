namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The way Samus leaves through a door.</summary>
public enum DoorDirection
{
    Right,
    Left,
    Down,
    Up,
}
