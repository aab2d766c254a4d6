namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The samus knockback direction: UpLeft, UpRight, UpLeftMoving, UpRightMoving, DownLeft, DownRight.
/// </summary>
public enum SamusKnockbackDirection
{
    UpLeft,
    UpRight,
    UpLeftMoving,
    UpRightMoving,
    DownLeft,
    DownRight,
}
