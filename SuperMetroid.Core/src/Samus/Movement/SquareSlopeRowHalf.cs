namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The square slope row half: Bottom, Top.
/// </summary>
public enum SquareSlopeRowHalf
{
    Bottom,
    Top,
}
