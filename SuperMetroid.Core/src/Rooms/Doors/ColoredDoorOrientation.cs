namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The way a coloured door's cap faces, in the cartridge's table order.</summary>
public enum ColoredDoorOrientation
{
    Left,
    Right,
    Up,
    Down,
}
