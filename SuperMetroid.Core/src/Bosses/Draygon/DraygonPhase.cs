/*
 * Declares the named steps of Draygon's phase machine as a plain enum whose members get values
 * zero upward in listed order.
 */
namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>The steps of Draygon's phase machine.</summary>
internal enum DraygonPhase
{
    /// <summary>
    /// Being first, this is value zero, so a default DraygonPhase is IntroInitialDelay.
    /// </summary>
    IntroInitialDelay,
    IntroDance,
    SwoopSetup,
    TryGrabSamus,
    RepelGrapple,
    CarrySamus,
    FlailWithSamus,
    BeginTailWhipWithSamus,
    TailWhipWithSamus,
    FinalTailWhips,
    FinalTailWhipsWait,
    ReleaseSamus,
    FlyStraightUp,
    Dying,
    DyingWaitForEvirs,
    DyingFinish,
    SwoopDescending,
    SwoopApex,
    SwoopAscending,
    GoopSetup,
    GoopApproach,
    GoopTail,
    GoopRecovery,
}
