/*
 * Two cue records that each carry one pose: Match hands the record to its own case handler on the
 * supplied cases object, and PublishedPoses reports that single pose.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>A transition sequence's pose.</summary>
internal sealed partial record SamusAnimationTransition(SamusPoseId Pose) : SamusAnimationCue
{
    /// <summary>
    /// Routes to the Transition handler, passing the caller's context through unchanged.
    /// </summary>
    internal override TResult Match<TContext, TResult>(SamusAnimationCueCases<TContext, TResult> cases, TContext context) =>
        Ensure.NotNull(cases, nameof(cases)).Transition(this, context);

    /// <summary>
    /// Expression-bodied, so each read builds a new one-element list.
    /// </summary>
    internal override IReadOnlyList<SamusPoseId> PublishedPoses => [Pose];
}

/// <summary>A transition-turn sequence's pose.</summary>
internal sealed partial record SamusAnimationTurnTransition(SamusPoseId Pose) : SamusAnimationCue
{
    /// <summary>
    /// Routes to TurnTransition, not Transition.
    /// </summary>
    internal override TResult Match<TContext, TResult>(SamusAnimationCueCases<TContext, TResult> cases, TContext context) =>
        Ensure.NotNull(cases, nameof(cases)).TurnTransition(this, context);

    internal override IReadOnlyList<SamusPoseId> PublishedPoses => [Pose];
}
