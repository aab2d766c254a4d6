namespace SuperMetroid.Core.Samus.Poses;

// A named animation target. Composite steps such as the standing turns use cues in their route; player
// actions choose which cue appears in that route using the current projectile aim.
internal abstract partial record SamusAnimationCue : SamusPoseAnimationStep
{
    internal abstract TResult Match<TContext, TResult>(
        SamusAnimationCueCases<TContext, TResult> cases,
        TContext context);

    /// <summary>
    /// By default a cue neither continues to the next segment nor publishes poses.
    /// </summary>
    internal virtual bool ContinuesToNextSegment => false;
    internal virtual IReadOnlyList<SamusPoseId> PublishedPoses => Array.Empty<SamusPoseId>();

    /// <summary>
    /// Only derived types in this assembly can create cues.
    /// </summary>
    private protected SamusAnimationCue()
    {
    }
}
