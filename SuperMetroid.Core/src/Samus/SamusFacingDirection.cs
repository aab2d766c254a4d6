namespace SuperMetroid.Core.Samus;

/// <summary>
/// The samus facing direction: ForwardOrSpecial, Left, Right.
/// </summary>
public enum SamusFacingDirection
{
    ForwardOrSpecial,
    Left,
    Right,
}
