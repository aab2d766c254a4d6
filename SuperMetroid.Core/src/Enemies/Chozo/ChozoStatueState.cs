using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>Per-enemy state of a Chozo statue: where it is in its arm-lowering animation and which figure it shows.</summary>
public sealed partial class ChozoStatueState : IStateGraphNode
{
    /// <summary>The statue's current point in its lowering. Starts <see cref="ChozoStatuePhase.Placed"/>.</summary>
    public ChozoStatuePhase Phase { get; internal set; } = ChozoStatuePhase.Placed;

    /// <summary>The arm-lowering animation in progress, if any.</summary>
    internal AnimationPlayback<ChozoStatueSegment> Playback { get; set; }

    /// <summary>Which of the two statues this is — carried here so the fork-time behaviour factory can choose its sprite without a settings reference.</summary>
    public required ChozoStatueSite Site { get; init; }

    /// <summary>The Chozo hand has reached this statue.</summary>
    internal void TriggerHand() => Phase = Phase.AfterHandTriggered;

    /// <summary>The wait for the hand has begun.</summary>
    internal void AwaitHand() => Phase = Phase.AfterWaitStarts;
}
