/*
 * Twenty-four work robot segments listed alphabetically, so their values follow spelling:
 * ApproachingFallLeft is 0 and StandingFacingLeft is 23. Inserting a name shifts every later value
 * wherever these are stored or compared as numbers.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;

internal enum WorkRobotSegment
{
    ApproachingFallLeft,
    ApproachingFallRight,
    FacingLeftHitWallMovingForwards,
    FacingLeftLaserShotRecoil,
    FacingLeftShotLaserDownLeft,
    FacingLeftShotLaserLeft,
    FacingLeftShotLaserUpLeft,
    FacingLeftShotSamusAhead,
    FacingLeftShotSamusBehind,
    FacingLeftWalkingForwards,
    FacingLeftWalkingStride,
    FacingRightHitWallMovingForwards,
    FacingRightLaserShotRecoil,
    FacingRightShotLaserDownRight,
    FacingRightShotLaserRight,
    FacingRightShotLaserUpRight,
    FacingRightShotSamusAhead,
    FacingRightShotSamusBehind,
    FacingRightWalkingForwards,
    FacingRightWalkingStride,
    NoPowerLeaningLeft,
    NoPowerLeaningRight,
    NoPowerNeutral,
    StandingFacingLeft
}
