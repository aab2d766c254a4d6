namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Which way a knockback throws Samus: toward lower X (left) or toward higher X (right).
/// </summary>
public enum KnockbackHorizontalDirection
{
    Left,
    Right,
    FacingLeft = Left,
    FacingRight = Right,
    TowardLowerX = Left,
    TowardHigherX = Right,
    MovedLeft = Left,
    MovedRight = Right,
}
