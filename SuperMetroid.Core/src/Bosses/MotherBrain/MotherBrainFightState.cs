using System.Collections.Immutable;

using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Facts that cross the wounded-brain sequence boundaries.
/// </summary>
internal readonly partial record struct WoundedBrainTransit(int NextOuterIndex, WoundedBrainTubePhase NextTubePhase)
    : IStateGraphNode
;

/// <summary>
/// WRAM-observable boss-fight progression group.  Host execution sequences
/// are deliberately not allocated a state field.
/// </summary>
internal readonly record struct MotherBrainFightState(
    MotherBrainArmorPhase ArmorPhase,
    FightPhase? LifePhase,
    bool ArmorFallStarted,
    int WoundedHandlerState,
    TokenizedP3State? TokenizedP3)
{
    /// <summary>
    /// Stable label for one composed boss-fight progression state.
    /// </summary>
    public string ProgressionLabel
    {
        get
        {
            // A missing life phase is shown as "NoWoundedBrain", so the segment is never empty and
            // a null phase gets its own label.
            string life = LifePhase is FightPhase phase ? phase.ToString() : "NoWoundedBrain";
            string p3 = TokenizedP3 is null ? "NoTokenizedP3" : TokenizedP3.Value.Label();
            string armorFall = ArmorFallStarted ? "ArmorFallStarted" : "ArmorFallUnstarted";
            // The segments always appear in the same order with '+' between them, so equal field
            // values give equal labels. The tokenized part uses ':' and '->' inside it, never '+'.
            return $"{ArmorPhase}+{life}+{armorFall}+WoundedHandler{WoundedHandlerState}+TokenizedP3:{p3}";
        }
    }
}

/// <summary>
/// Tokenized P3's dormant/rising/frozen progression group.
/// </summary>
internal readonly partial struct TokenizedP3State : IStateGraphNode
{
    /// <summary>
    /// The values are stored as given. Node indices and the step are not range-checked here.
    /// </summary>
    public TokenizedP3State(uint step, int startNodeIndex, int endNodeIndex, Fixed88 port, TokenizedP3CompletedState? completed)
    {
        Step = step;
        StartNodeIndex = startNodeIndex;
        EndNodeIndex = endNodeIndex;
        Port = port;
        Completed = completed;
    }

    public uint Step { get; init; }
    public int StartNodeIndex { get; init; }
    public int EndNodeIndex { get; init; }
    public Fixed88 Port { get; init; }
    public TokenizedP3CompletedState? Completed { get; init; }

    /// <summary>
    /// Whether fixed hitbox_select 5 has frozen the walking state machine.
    /// </summary>
    public bool IsHitboxFrozen => Port.Value >= TokenizedP3Constants.TargetFloor;

    /// <summary>
    /// Stable label for the dormant, rising, or frozen progression state.
    /// </summary>
    public string Label()
    {
        // A missing completion is written as "NotCompleted", so the label always has all five
        // parts.
        string completed = Completed is TokenizedP3CompletedState value ? value.ToString() : "NotCompleted";
        // For example, Step 3, nodes 0 to 2 and no completion give "3:0->2:" followed by the port
        // text and ":NotCompleted".
        return $"{Step}:{StartNodeIndex}->{EndNodeIndex}:{Port}:{completed}";
    }
}

/// <summary>
/// One Baby-axis object primed but not yet stepped.
/// </summary>
internal readonly partial record struct BabyMetroidAxisApproach(BabyMetroidAxisProgress Progress, SignedEightEight Speed) : IStateGraphNode
{
    /// <summary>
    /// Arrival depends only on Progress. Speed is ignored, even when it is nonzero.
    /// </summary>
    internal bool Arrived => Progress == BabyMetroidAxisProgress.Arrived;
}

/// <summary>
/// Result of one Baby-axis object step.
/// </summary>
internal readonly partial record struct BabyMetroidAxisStep(bool Arrived, SignedEightEight Velocity) : IStateGraphNode;

/// <summary>
/// Published observables for one wounded-brain handler pass.
/// </summary>
/// <param name="StunTimer">Resulting brain-0 <c>$0F82</c>.</param>
/// <param name="SpawnCountdown">Resulting brain-0 <c>$0F80</c>.</param>
/// <param name="HudPatch">Optional <c>$07F3..$07F4</c> fixed-countdown byte.</param>
/// <param name="QueuedSoundSlots">Resulting queued-slot array snapshot.</param>
/// <param name="HealthStep">Selected object step observables.</param>
internal readonly partial record struct WoundedBrainPass(
    ushort StunTimer,
    ushort SpawnCountdown,
    byte? HudPatch,
    ImmutableArray<byte> QueuedSoundSlots,
    BabyMetroidHealthStep HealthStep)
    : IStateGraphNode;
