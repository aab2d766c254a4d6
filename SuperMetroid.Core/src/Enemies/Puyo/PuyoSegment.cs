/*
 * Puyo animation segments; GroundedFast is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Puyo;

internal enum PuyoSegment
{
    GroundedFast,
    GroundedMedium,
    GroundedSlow,
    TiltedFarLeft,
    TiltedFarRight,
    TiltedLeft,
    TiltedRight,
    Upright
}
