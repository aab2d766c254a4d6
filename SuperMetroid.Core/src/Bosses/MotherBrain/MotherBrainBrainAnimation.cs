using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Mother Brain's head display: the playback of its segment animation with the
/// frame it shows, and the clock that times that frame. The animations' script lives in
/// <c>MotherBrainAnimations</c>.</summary>
public sealed partial class MotherBrainBrainAnimation
{
	internal MotherBrainBrainPlayback Playback { get; set; }

	/// <summary>Starts an animation from its beginning. When the cadence shows the opening
	/// picture at once it is played right away; otherwise the clock steps on the next
	/// update.</summary>
	internal void Start(Animation.Animation<MotherBrainHeadSegment> animation)
	{
		MotherBrainBrainPlayback playback = new(
			new AnimationPlayback<MotherBrainHeadSegment>(
				Ensure.NotNull(animation, nameof(animation)),
				AnimationPlace.StartOfAnimation),
			MotherBrainAnimations.HeadSegments.FirstFrameShown(animation));
		// Playback is set before stepping, so it holds the fresh playback even if the opening step
		// throws.
		Playback = playback;
		if (MotherBrainBrainCadence.ShowsOpeningPictureAtStart(
			MotherBrainAnimations.HeadSegments.OpensWithFrame(animation)))
		{
			// No cue may come before the opening picture, so any cue here is treated as a script
			// error.
			Playback = Step(playback, cue => throw new InvalidOperationException(
				$"Mother Brain's brain animation raised {cue} before its opening picture."));
		}
		else
		{
			Clock.StepOnNextUpdate();
		}
	}

	/// <summary>Steps the animation at a draw when <see cref="MotherBrainBrainCadence"/>
	/// allows it and the clock has expired. Returns the frame shown, or null when no
	/// animation has been started.</summary>
	internal EnemyFrameId? AdvanceAtDraw(
		bool timeIsFrozen,
		Func<MotherBrainHeadCue, AnimationContinuation<MotherBrainHeadSegment>?> react)
	{
		// Before the first Start there is no playback, and no frame is reported.
		if (Playback is not { } running) return null;
		// Short-circuit order matters: when the cadence forbids a step at this draw, the clock is
		// never consulted.
		if (!MotherBrainBrainCadence.StepsAtDraw(timeIsFrozen) || !Clock.Expire())
		{
			return running.Shown;
		}
		MotherBrainBrainPlayback advanced = Step(running, react);
		Playback = advanced;
		return advanced.Shown;
	}

	/// <summary>Plays to the next frame and sets the clock for what comes out: a timed
	/// frame, a frame held for good, or a hold that stops the clock. Any other result is a
	/// script error.</summary>
	private MotherBrainBrainPlayback Step(
		MotherBrainBrainPlayback playback,
		Func<MotherBrainHeadCue, AnimationContinuation<MotherBrainHeadSegment>?> react)
	{
		Animation.Animation<MotherBrainHeadSegment> animation = playback.Animation.Animation;
		AnimationPlace place = playback.Animation.Place;
		AnimationShown<MotherBrainHeadSegment, EnemyFrameId> shown =
			MotherBrainAnimations.HeadSegments.PlayToNextFrame(ref animation, ref place, react);
		AnimationPlayback<MotherBrainHeadSegment> next = new(animation, place);
		switch (shown)
		{
			case AnimationShown<MotherBrainHeadSegment, EnemyFrameId>.Frame picture:
				Clock.Show(picture.Duration);
				return new MotherBrainBrainPlayback(next, picture.Shown);
			case AnimationShown<MotherBrainHeadSegment, EnemyFrameId>.HeldFrame terminal:
				Clock.ShowForGood();
				return new MotherBrainBrainPlayback(next, terminal.Shown);
			case AnimationShown<MotherBrainHeadSegment, EnemyFrameId>.Held:
				Clock.Stop();
				// A hold only advances the place. The frame shown before stays on screen.
				return playback with { Animation = next };
			default:
				throw new InvalidOperationException(
					$"Mother Brain's brain animations have no {shown} beat.");
		}
	}

	internal EnemyAnimationClock Clock { get; } = new EnemyAnimationClock();

}
