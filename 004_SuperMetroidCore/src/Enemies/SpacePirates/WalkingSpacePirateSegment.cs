namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum WalkingSpacePirateSegment
{
    FireLasersLeft,
    FireLasersRight,
    FlinchFacingLeft,
    FlinchFacingRight,
    FlinchingFacingLeft,
    FlinchingFacingRight,
    InitializingAttackLeft,
    InitializingAttackRight,
    LookingFacingLeft,
    LookingFacingRight,
    StandingFacingLeft,
    StandingFacingRight,
    WalkingLeft,
    WalkingLeftStride,
    WalkingRight,
    WalkingRightStride
}
