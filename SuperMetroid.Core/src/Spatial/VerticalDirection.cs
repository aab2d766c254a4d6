namespace SuperMetroid.Core.Spatial;

/// <summary>
/// Which way a thing moves or faces up and down the view. Down is the way the coordinate grows, so
/// Increasing and Larger name Down, Decreasing and Smaller name Up.
/// </summary>
public enum VerticalDirection
{
    Up,
    Down,
    Decreasing = Up,
    Smaller = Up,
    Increasing = Down,
    Larger = Down,
}
