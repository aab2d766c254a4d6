using System;

namespace SuperMetroid.Core.Animation
{
    /// <summary>
    /// Staged cases over the unpaused animation shown shapes. Every case reports
    /// the engine context alongside the shown data.
    /// </summary>
    internal sealed record UnpausedAnimationShownCases<TSegment, TFrame, TContext, TResult>(
        Func<AnimationShown<TSegment, TFrame>.Frame, TContext, TResult> Frame,
        Func<AnimationShown<TSegment, TFrame>.HeldFrame, TContext, TResult> HeldFrame,
        Func<AnimationShown<TSegment, TFrame>.Held, TContext, TResult> Held,
        Func<AnimationShown<TSegment, TFrame>.Ended, TContext, TResult> Ended)
        where TSegment : struct
        where TFrame : struct;

    /// <summary>
    /// Staged action observers over the unpaused animation shown shapes.
    /// Every observer reports the engine context alongside the shown data.
    /// </summary>
    internal sealed record UnpausedAnimationShownReactions<TSegment, TFrame, TContext>(
        Action<AnimationShown<TSegment, TFrame>.Frame, TContext> Frame,
        Action<AnimationShown<TSegment, TFrame>.HeldFrame, TContext> HeldFrame,
        Action<AnimationShown<TSegment, TFrame>.Held, TContext> Held,
        Action<AnimationShown<TSegment, TFrame>.Ended, TContext> Ended)
        where TSegment : struct
        where TFrame : struct;
}
