/*
 * Ten walking space pirate segments in left and right pairs; FireLasersLeft is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum WalkingSpacePirateSegment
{
    FireLasersLeft,
    FireLasersRight,
    FlinchFacingLeft,
    FlinchFacingRight,
    LookingFacingLeft,
    LookingFacingRight,
    WalkingLeft,
    WalkingLeftStride,
    WalkingRight,
    WalkingRightStride
}
