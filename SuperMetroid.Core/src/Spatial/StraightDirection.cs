namespace SuperMetroid.Core.Spatial;

/// <summary>
/// The four straight directions of the view, clockwise from up.
/// </summary>
public enum StraightDirection
{
    Up,
    Right,
    Down,
    Left,
}
