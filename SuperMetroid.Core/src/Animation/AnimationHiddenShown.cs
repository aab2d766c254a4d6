namespace SuperMetroid.Core.Animation;


/// <summary>The hidden subphase of a hiding animation.</summary>
/// <typeparam name="TSegment">The segment type.</typeparam>
/// <typeparam name="TFrame">The frame type.</typeparam>
/// <param name="Duration">The number of ticks the hidden subphase lasts.</param>
internal sealed partial record AnimationHiddenShown<TSegment, TFrame>(int Duration)
    : IHidingAnimationShown<TSegment, TFrame>, IUnpausedHidingAnimationShown<TSegment, TFrame>
    where TSegment : struct
    where TFrame : struct
{
    /// <inheritdoc/>
    void IHidingAnimationShown<TSegment, TFrame>.React<TContext>(
        HidingAnimationShownReactions<TSegment, TFrame, TContext> reactions, TContext context)
        => Ensure.NotNull(reactions).Hidden(this, context);

    /// <inheritdoc/>
    TResult IUnpausedHidingAnimationShown<TSegment, TFrame>.Match<TContext, TResult>(
        UnpausedHidingAnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context)
        => Ensure.NotNull(cases).Hidden(this, context);
}
