/*
 * Nineteen internal segments: eight left-facing and eight right-facing in matching order, so each
 * right member is eight above its left twin (RunningLeft 2, RunningRight 10), then three crouch
 * and flex segments.
 */
namespace SuperMetroid.Core.Enemies.Animals;

internal enum EtecoonSegment
{
    LookRightAtSamusAndRunLeft,
    BeginRunningLeft,
    RunningLeft,
    WallJumpLeft,
    JumpingLeft,
    HoppingFacingLeft,
    ContinueHoppingFacingLeft,
    WallJumpLeftEligible,
    LookLeftAtSamusAndRunRight,
    BeginRunningRight,
    RunningRight,
    WallJumpRight,
    JumpingRight,
    HoppingFacingRight,
    ContinueHoppingFacingRight,
    WallJumpRightEligible,
    StartingCrouch,
    Flexing,
    FlexEnd
}
