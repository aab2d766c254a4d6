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
    UpFacingLeft,

    // The names the extraction reads the cartridge's aim index by.
    Upper = UpFacingRight,
    UpperRight = UpRight,
    DiagonalDownRight = DownRight,
    Down = DownFacingRight,
    StraightDown = DownFacingLeft,
    DiagonalDownLeft = DownLeft,
    UpperLeft = UpLeft,
    Straight = UpFacingLeft,
}
