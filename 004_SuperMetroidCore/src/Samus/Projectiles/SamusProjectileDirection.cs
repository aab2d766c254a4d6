namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Ten values run clockwise from straight up. Up and down each appear twice, once per facing.
/// </summary>
public enum SamusProjectileDirection
{
    UpFacingRight,
    UpRight,
    Right,
    DownRight,
    DownFacingRight,
    DownFacingLeft,
    DownLeft,
    Left,
    UpLeft,
    UpFacingLeft
}
