/*
 * Enumerations for the baby Metroid: the action it is in, its frames and animation segments, its
 * membrane pace, its hurt flash and look, and the requests it makes about visibility and walls.
 * Each is numbered from zero in declaration order, so a new field holds the first member, such as
 * Dormant for an action or Unchanged for a visibility request.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The actions are numbered 0 to 21 in the order shown, so inserting a member shifts the number of
/// every member after it.
/// </summary>
public enum BabyMetroidAction
{
    Dormant,
    WaitForCamera,
    BeginEntranceDelay,
    EntranceDelay,
    FlyToSidehopper,
    ChaseSidehopper,
    AttachToSidehopper,
    DrainSidehopper,
    ActivateSidehopperCorpse,
    RiseAfterFeeding,
    HoverNearSamus,
    ChaseSamus,
    BeginDrainingSamus,
    DrainSamus,
    BeginPostDrainPause,
    PostDrainPause,
    RiseAfterDrainingSamus,
    FlyBesideSamus,
    BeginExit,
    Exit,
    HoldSamusBeforeRelease,
    ReleasedFollow,
}

internal enum BabyMetroidAxisProgress
{
    Approaching,
    Arrived,
}

/// <summary>
/// BabyMetroidCue, BabyMetroidHurtFlashSegment and BabyMetroidMembraneCue each have a single
/// member, so zero is the only value they name.
/// </summary>
internal enum BabyMetroidCue
{
    MaybeRemorseCry,
}

public enum BabyMetroidFrame
{
    Closed,
    HalfOpen,
    WideOpen,
}

internal enum BabyMetroidHurtFlashSegment
{
    Blink,
}

internal enum BabyMetroidHurtLook
{
    Flashing,
    OwnColours,
}

internal enum BabyMetroidMembraneCue
{
    ReachesCryPhase,
}

public enum BabyMetroidMembranePace
{
    Calm,
    Feeding,
}

internal enum BabyMetroidOnTarget
{
    Arrives,
    KeepsAccelerating,
}

public enum BabyMetroidSamusRainbowPhase
{
    Inactive,
    ActivateWhenEnemyIsLow,
    GraduallySlowAnimationDown,
}

public enum BabyMetroidSegment
{
    FinishDraining,
    Normal,
    LatchedOn,
    Remorse,
    RemorseQuickening,
}

/// <summary>
/// Unchanged is zero, so a default request asks for no change, and only Show and Hide ask for one.
/// </summary>
public enum BabyMetroidVisibilityRequest
{
    Unchanged,
    Show,
    Hide,
}

public enum BabyMetroidWallMutation
{
    Clear,
    Create,
}
