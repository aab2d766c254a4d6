/*
 * The result of an unpaused play step is either a shown frame or hidden. Match hands the caller's
 * context to whichever of the two functions in the cases record fits, and returns that function's
 * result.
 */
using System;

namespace SuperMetroid.Core.Animation;

interface IUnpausedHidingAnimationShown<TSegment, TFrame> where TSegment : struct where TFrame : struct
{
	TResult Match<TContext, TResult>(UnpausedHidingAnimationShownCases<TSegment, TFrame, TContext, TResult> cases, TContext context);
}

sealed partial record UnpausedHidingAnimationShownCases<TSegment, TFrame, TContext, TResult>(Func<AnimationShown<TSegment, TFrame>.Unpaused, TContext, TResult> Shown, Func<AnimationHiddenShown<TSegment, TFrame>, TContext, TResult> Hidden) where TSegment : struct where TFrame : struct;
