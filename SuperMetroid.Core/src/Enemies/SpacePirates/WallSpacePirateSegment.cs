/*
 * Fourteen wall space pirate segments in left and right wall pairs, listed alphabetically;
 * ChooseLeftWallClimb is 0, so default picks it.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum WallSpacePirateSegment
{
    ChooseLeftWallClimb,
    ChooseRightWallClimb,
    ClimbingDownLeftWall,
    ClimbingDownRightWall,
    ClimbingUpLeftWall,
    ClimbingUpRightWall,
    FireAndJumpLeft,
    FireAndJumpRight,
    LandedOnLeftWall,
    LandedOnRightWall,
    MovingDownLeftWall,
    MovingDownRightWall,
    MovingUpLeftWall,
    MovingUpRightWall
}
