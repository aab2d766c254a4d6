namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum WallSpacePirateSegment
{
    BeginAttackingLeftWall,
    BeginAttackingRightWall,
    ChooseLeftWallClimb,
    ChooseRightWallClimb,
    ClimbingDownLeftWall,
    ClimbingDownRightWall,
    ClimbingUpLeftWall,
    ClimbingUpRightWall,
    FireAndJumpLeft,
    FireAndJumpRight,
    IdleOnLeftWall,
    IdleOnRightWall,
    LandedOnLeftWall,
    LandedOnRightWall,
    LandingOnLeftWall,
    LandingOnRightWall,
    MovingDownLeftWall,
    MovingDownRightWall,
    MovingUpLeftWall,
    MovingUpRightWall
}
