namespace SuperMetroid.Core.Spatial;

/// <summary>
/// The eight directions of the view, clockwise from up; North is up, East is right.
/// </summary>
public enum CompassDirection
{
    Up,
    UpRight,
    Right,
    DownRight,
    Down,
    DownLeft,
    Left,
    UpLeft,
    North = Up,
    NorthEast = UpRight,
    East = Right,
    SouthEast = DownRight,
    South = Down,
    SouthWest = DownLeft,
    West = Left,
    NorthWest = UpLeft,
}
