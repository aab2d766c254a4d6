namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>The way a scroll extension reaches.</summary>
public enum ScrollExtensionDirection
{
    Left,
    Right,
    Up,
    Down,
}
