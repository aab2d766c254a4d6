namespace SuperMetroid.Core.Spatial;

/// <summary>
/// One of the two axes of a plane: Horizontal is X, Vertical is Y.
/// </summary>
public enum Axis
{
    Horizontal,
    Vertical,
    X = Horizontal,
    Y = Vertical,
}
