/*
 * Ripper and grapple ripper segments by direction; GrappleRipperMovingLeft is 0.
 */
namespace SuperMetroid.Core.Enemies.Ripper;

internal enum RipperSegment
{
    GrappleRipperMovingLeft,
    GrappleRipperMovingRight,
    RipperMovingLeft,
    RipperMovingRight
}
