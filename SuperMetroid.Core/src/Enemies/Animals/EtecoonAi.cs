/*
 * Declares the Etecoon's twenty-one public actions, with Dormant as the zero value, and three
 * public route choices.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Animals;

public enum EtecoonAction
{
    Dormant,
    Flexing,
    PreJumpCountdown,
    InitialJump,
    FaceSamusPause,
    RunLeftToWall,
    RunRightToWall,
    Airborne,
    WallPause,
    RouteAfterLanding,
    MoveLeftToTeachingStart,
    MoveRightToTeachingStart,
    RunRightToLongJump,
    LongJump,
    RunRightAfterLongJump,
    LongJumpLanding,
    TeachingJump,
    IdleBetweenTeachingJumps,
    WaitForSamusBeforeLongRun,
    RunRightToReturnJump,
    ReturnJump,
}

public enum EtecoonRoute
{
    RunLeftToTeachingStart,
    RunRightToTeachingStart,
    TeachAtOnce,
}
