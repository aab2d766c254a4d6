namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The colour of a coloured door, which decides the shots that open it.</summary>
public enum ColoredDoorColor
{
    Yellow,
    Green,
    Red,
}
