using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Animation;

///<summary>
/// The safe constructors for an animation's beats, and the arithmetic that the constructors make
/// possible rather than letting anyone do it wrongly.
///</summary>
///<typeparam name="TFrame">What the beats display.</typeparam>
///<typeparam name="TEvent">What the beats report.</typeparam>
internal static class AnimationBeats<TFrame, TEvent> where TFrame : struct
{
	///<summary>
	/// A run of frames each shown for the same amount of time.
	///</summary>
	///<param name="duration">How long each frame is shown.</param>
	///<param name="frames">The frames, in order.</param>
	///<returns>One <see cref="AnimationBeat{TFrame, TEvent}.Frame"/> per frame.</returns>
	internal static AnimationBeat<TFrame, TEvent>.Unpaused[] Steady(
		int duration,
		params ReadOnlySpan<TFrame> frames)
	{
		// Empty frames give an empty array. The duration is not checked, so every frame gets it as
		// given, zero or negative included.
		AnimationBeat<TFrame, TEvent>.Unpaused[] beats =
			new AnimationBeat<TFrame, TEvent>.Unpaused[frames.Length];

		for (int index = 0; index < frames.Length; index++)
		{
			beats[index] = new AnimationBeat<TFrame, TEvent>.Frame(frames[index], duration);
		}

		return beats;
	}

	///<summary>
	/// How many beat updates an animation gets when each beat is advanced exactly once.
	///</summary>
	///<remarks>
	/// A <see cref="AnimationBeat{TFrame, TEvent}.Frame"/> is advanced once per update for each of
	/// its durations, and a <see cref="AnimationBeat{TFrame, TEvent}.Pause"/> once per update for
	/// each of its. So an animation of frames with durations 4, 2 and 3 lasts nine beat updates.
	///
	/// Beats of any other kind contribute nothing, and a frame held for good has no end to count.
	///</remarks>
	///<param name="beats">The beats of an animation.</param>
	///<returns>The number of updates that makes.</returns>
	internal static int UpdatesOf(IEnumerable<IHidingAnimationBeat<TFrame, TEvent>> beats)
	{
		// An empty sequence sums to 0. Hidden beats count their Duration just as frames and pauses
		// do. For example, a frame of 4, a pause of 2 and a hidden beat of 3 make 9.
		// Enumerable.Sum on int is checked, so a total past int.MaxValue throws OverflowException.
		return Ensure.NotNull(beats, nameof(beats))
			.Sum(
				static beat => beat switch
				{
					AnimationBeat<TFrame, TEvent>.Frame frame => frame.Duration,
					AnimationBeat<TFrame, TEvent>.Pause pause => pause.Duration,
					AnimationHiddenBeat<TFrame, TEvent> hidden => hidden.Duration,
					AnimationBeat<TFrame, TEvent>.HeldFrame =>
						throw new ArgumentException(
							"A frame held for good never ends its run.",
							nameof(beats)),
					_ => 0,
				});
	}

	///<summary>
	/// The beats of an animation played the other way round.
	///</summary>
	///<remarks>
	/// An animation always starts from its first beat, so playing another already made animation
	/// backwards does not need to write a second one: reverse its beat order and construct that.
	///</remarks>
	///<param name="beats">The beats, in their normal order.</param>
	internal static TBeat[] Backwards<TBeat>(IReadOnlyList<TBeat> beats)
		where TBeat : IHidingAnimationBeat<TFrame, TEvent>
	{
		// The input list is left untouched and a new array is returned, which is empty for an
		// empty list.
		return Ensure.NotNull(beats, nameof(beats)).Reverse().ToArray();
	}

	///<summary>
	/// Keeps an animation's first beat where it stands and plays the rest in the opposite order.
	///</summary>
	///<remarks>
	/// This is how an animation is made to play in the other direction from its own first frame.
	/// Reversing every beat would start it from what had been its last.
	///</remarks>
	internal static TBeat[] OtherWayRound<TBeat>(IReadOnlyList<TBeat> beats)
		where TBeat : IHidingAnimationBeat<TFrame, TEvent>
	{
		// This needs at least one beat, since the first is read by index. A, B, C, D gives A, D,
		// C, B, and a single beat comes back alone.
		List<TBeat> result = new() { Ensure.NotNull(beats, nameof(beats))[0] };

		result.AddRange(beats.Skip(1).Reverse());
		return result.ToArray();
	}

	/// <summary>
	/// Only a name is registered, since this static class has no instances to save.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(AnimationBeats<TFrame, TEvent>)))
		{
			return;
		}

		__registry.Name(
			typeof(AnimationBeats<TFrame, TEvent>),
			new StateGraphName(
				@"SuperMetroid.Core.Animation.AnimationBeats`2",
				typeof(TFrame),
				typeof(TEvent)));
	}
}
