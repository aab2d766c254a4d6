using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Samus;

/// <summary>
/// Pure data holder for the per-frame input snapshot (the previous-frame held input plus the
/// presses seen in the last game-tick update) and the per-draw auto-jump hold edge detector.
/// The caller owns the call order (update publishes one set, draw publishes the next).
/// </summary>
internal sealed partial class SamusInputSnapshot : IStateGraphNode
{
    private int autoJumpTimer;

    /// <summary>
    /// True when the Crystal Flash colouring and the shine timer read as a stored shine — see
    /// <see cref="CrystalFlashReadsAsStoredShine"/>.
    /// </summary>
    public static bool HoldsShine(SamusState samus)
    {
        return CrystalFlashReadsAsStoredShine.HoldsShine(
            samus.SpecialColouring.Holds(Abilities.SamusSpecialColouringKind.CrystalFlash), samus.Shinespark.ShineTimer.UpdatesLeft);
    }

    /// <summary>
    /// The auto-jump input flag, taken once by the next game-tick update.
    /// </summary>
    public AutoJumpInput AutoJump { get; } = new AutoJumpInput();
    internal int AutoJumpTimer { get => autoJumpTimer; set => autoJumpTimer = Ensure.BetweenInclusive(0, 65_535, value, nameof(value)); }
    internal GameplayAction PreviousDrawHeldInput { get; set; }
    
    public GameplayAction PressesSeenLastUpdate { get; internal set; }

    /// <summary>
    /// True while Samus is committed to the shinespark pose; cleared when the auto-jump input is taken.
    /// </summary>
    public bool ShinesparkPoseInputLocked { get; internal set; }

    /// <summary>
    /// True while Samus is committed to the Crystal Flash pose; cleared when the auto-jump input is taken.
    /// </summary>
    public bool CrystalFlashPoseInputLocked { get; internal set; }

    internal GameplayAction ApplyAutoJumpInput(GameplayAction newlyPressed)
    {
        // Take consumes the flag, so the pose locks are cleared and jump injected at most once per
        // flag.
        if (!AutoJump.Take())
            return newlyPressed;

        ShinesparkPoseInputLocked = false;
        CrystalFlashPoseInputLocked = false;
        // Zero means jump was not held across two draws, so no press is added.
        if (AutoJumpTimer != 0 && JumpHoldReadsAsFresh(AutoJumpTimer))
        {
            // Zeroed so the next draw restarts the count from the current hold.
            AutoJumpTimer = 0;
            newlyPressed |= GameplayAction.Jump;
        }

        return newlyPressed;
    }

    /// <summary>
    /// The hold count is compared against 9 with a wrapping diff.
    /// </summary>
    private static bool JumpHoldReadsAsFresh(int heldUpdates) => WrappingCounter.IsBehind(heldUpdates, 9);

    internal void PublishHeldInput(GameplayAction held)
    {
        // Leaves AutoJumpTimer and PressesSeenLastUpdate unchanged.
        PreviousDrawHeldInput = held;
    }

    internal void SnapshotDrawInput(GameplayAction held, GameplayAction newlyPressed)
    {
        // The draw publishes the held input and edge deltas for the next update.
        GameplayAction jump = GameplayAction.Jump;
        // Counts consecutive draws with jump held in both this draw and the previous one; any
        // release resets it to 0. Must read PreviousDrawHeldInput before it is overwritten below.
        AutoJumpTimer = (held & PreviousDrawHeldInput & jump) != 0
            ? WrappingCounter.IncrementCount(AutoJumpTimer)
            : 0;

        PreviousDrawHeldInput = held;
        PressesSeenLastUpdate = newlyPressed;
    }

    /// <summary>
    /// When health drops and the hurt flash is idle, the hurt flash starts.
    /// </summary>
    internal static void UpdateHurtFlashFromHealthLoss(SamusState samus)
    {
        if (samus.Health < samus.PreviousHealthForHurtCheck && samus.HurtFlash.IsIdle)
            samus.HurtFlash.Start();
        // Stored even when the flash is already running, so a drop during the flash never triggers
        // a later restart.
        samus.PreviousHealthForHurtCheck = samus.Health;
    }
}
