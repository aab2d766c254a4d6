/*
 * Thirteen internal trail courses: AnyDirection at 0, four axis groups, then eight directions
 * clockwise from Up.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

internal enum ProjectileTrailCourse
{
    AnyDirection,
    Vertical,
    Horizontal,
    RisingDiagonal,
    FallingDiagonal,
    Up,
    UpRight,
    Right,
    DownRight,
    Down,
    DownLeft,
    Left,
    UpLeft
}
