namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The square slope column half: Right, Left.
/// </summary>
public enum SquareSlopeColumnHalf
{
    Right,
    Left,
}
