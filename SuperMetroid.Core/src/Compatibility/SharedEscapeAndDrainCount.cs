using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// One count shared by the escape presses, the ammo countdown and the suit
/// pickup stage.
/// </summary>
public sealed partial class SharedEscapeAndDrainCount<TStage> : IStateGraphNode
{
    private readonly SuitPickupStageOrder<TStage> _stages;

    public SharedEscapeAndDrainCount(SuitPickupStageOrder<TStage> stages)
    {
        _stages = Ensure.NotNull(stages);
    }

    /// <summary>
    /// One value read three ways: as the ammo countdown, the escape press count and the suit stage
    /// number. Any writer replaces what the others read; for example, leaving a suit stage
    /// overwrites the escape presses.
    /// </summary>
    private int Count { get; set; }

    /// <summary>
    /// The count read as a wrapping countdown.
    /// </summary>
    internal WrappingCountdown AmmoCountdown => WrappingCountdown.Start(Count);

    /// <summary>
    /// Rearms the ammo countdown with an update budget.
    /// </summary>
    public void StartAmmoCountdown(int updates) => Count = WrappingCountdown.Start(updates).RemainingFrames;

    /// <summary>
    /// Counts one ammo update down, reporting when the countdown has wrapped.
    /// </summary>
    public CountdownStep CountDownAmmo()
    {
        var step = AmmoCountdown.Decrement();
        // Reading AmmoCountdown alone never changes Count. The decremented value must be stored
        // back so the next call continues from it.
        Count = step.Remaining.RemainingFrames;
        return step;
    }

    /// <summary>
    /// Clears the count before escape presses are counted.
    /// SuperMetroid/compatibility/mother-brain-shared.asm:11-22 (CountDownActivity)
    /// </summary>
    public void ClearEscapePresses() => Count = 0;

    /// <summary>
    /// Counts one escape press as a wrapping count.
    /// SuperMetroid/compatibility/mother-brain-shared.asm:27-48 (CountUpToEscapeOrStartTourian)
    /// </summary>
    public void CountEscapePress() => Count = WrappingCounter.IncrementCount(Count);

    /// <summary>
    /// Whether the escape presses have reached the target, compared as wrapping counts.
    /// SuperMetroid/compatibility/mother-brain-shared.asm:85-95 (BlowUpMotherBrain)
    /// </summary>
    public bool EscapePressesReach(int target) => !WrappingCounter.IsBehind(Count, target);

    /// <summary>
    /// Writes the stage's ordinal into the count.
    /// SuperMetroid/compatibility/escape-order-normal-erasures.asm:67-88
    /// </summary>
    public void LeaveSuitPickupStage(TStage stage) => Count = _stages.Number(stage);
}
