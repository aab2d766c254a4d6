/*
 * Advances an animation and its place, both passed by reference, one frame, taking a react
 * callback that maps an event and playback to an optional continuation.
 */
using System;

namespace SuperMetroid.Core.Animation;

interface IUnpausedAnimationPlay<TSegment, TFrame, TEvent> where TSegment : struct where TFrame : struct
{
	IUnpausedHidingAnimationShown<TSegment, TFrame> PlayToNextFrame(ref Animation<TSegment> animation, ref AnimationPlace place, Func<TEvent, AnimationPlayback<TSegment>, AnimationContinuation<TSegment>?> react);
}
