/*
 * Left is 0, Straight 1 and Right 2, and Vertical aliases Straight, so both equal 1.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum SamusBombJumpDirection
{
    Left,
    Straight,
    Right,
    Vertical = Straight,
}
