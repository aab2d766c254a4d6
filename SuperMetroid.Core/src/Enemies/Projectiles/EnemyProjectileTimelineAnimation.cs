using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// The per-frame driver for an enemy projectile. Plays one <see cref="Animation{TSegment}"/> from a segment
/// snapshotted at the start, and turns each frame it reaches into a step that shows, holds, hides, rests or deletes
/// the projectile.
/// </summary>
[StateGraph]
internal abstract partial class EnemyProjectileTimelineAnimation<TSegment, TFrame, TEvent> : EnemyProjectileAnimation where TSegment : struct where TFrame : struct
{
	/// <summary>The animation being played against the segment snapshotted at the start.</summary>
	private protected abstract IUnpausedAnimationPlay<TSegment, TFrame, TEvent> Segments { get; }

	/// <summary>Plays the current animation on to the next frame to be shown.</summary>
	private protected abstract IUnpausedHidingAnimationShown<TSegment, TFrame>
		PlayToNextFrame(EnemyProjectileCueContext context, ref Animation<TSegment> animation, ref AnimationPlace place);

	/// <summary>The renderable form of an animation <paramref name="frame"/>.</summary>
	private protected abstract EnemyProjectileFrameId Present(TFrame frame);

	private protected EnemyProjectileTimelineAnimation(TSegment startsAt, Animation<TSegment> animation)
	{
		// Start is non-virtual, so the base sets Playback here before any derived constructor body
		// runs.
		Start(startsAt, animation);
	}

	/// <summary>Where this projectile's animation has got to.</summary>
	[StateGraph(0)] internal AnimationPlayback<TSegment> Playback { get; set; }

	/// <summary>The segment this projectile's animation was snapshotted against when it started.</summary>
	[StateGraph(1)] private TSegment StartedAt { get; set; }

	/// <summary>
	/// The segment of the current phase, or the starting segment before the first phase or when the animation has
	/// no phases.
	/// </summary>
	internal TSegment PlayingSegment => Playback.Place == AnimationPlace.StartOfAnimation || Playback.Animation.Phases.Count == 0
		? StartedAt
		: Playback.Animation.Phases[Playback.Place.Phase].Segment;

	/// <summary>
	/// Plays <paramref name="animation"/> from its start, on <paramref name="startsAt"/>'s segment.
	/// </summary>
	private protected void Start(TSegment startsAt, Animation<TSegment> animation)
	{
		// Set before Playback is reset, so PlayingSegment falls back to this segment until the
		// first phase is reached.
		StartedAt = startsAt;
		Playback = new AnimationPlayback<TSegment>(Ensure.NotNull(animation), AnimationPlace.StartOfAnimation);
	}

	/// <summary>
	/// Where a projectile drawn as <paramref name="frame"/> is placed, relative to where it flies —
	/// <see cref="Offset16{TSpace}.Zero"/> for one drawn where it flies.
	/// </summary>
	private protected virtual Offset16<RoomPixels> Placement(TFrame frame) => Offset16<RoomPixels>.Zero;

	/// <summary>The step that shows this projectile as it next should be seen.</summary>
	private protected sealed override EnemyProjectileFrameStep NextFrame(EnemyProjectileCueContext context)
	{
		// Properties can't be passed by ref, so the playback is copied into locals for
		// PlayToNextFrame to advance.
		Animation<TSegment> animation = Playback.Animation;
		AnimationPlace place = Playback.Place;

		IUnpausedHidingAnimationShown<TSegment, TFrame> shown = PlayToNextFrame(context, ref animation, ref place);

		// Stored before matching, so the next call resumes from wherever this one stopped,
		// whichever step is returned.
		Playback = new AnimationPlayback<TSegment>(animation, place);

		// Passing this as state lets the static case tables build the step without a new closure
		// each frame.
		return shown.Match(NextFrameHidingCases, this);
	}

	/// <summary>
	/// A hidden frame becomes a timed Hide; anything else is matched again against NextFrameCases.
	/// </summary>
	private static UnpausedHidingAnimationShownCases<TSegment, TFrame,
			EnemyProjectileTimelineAnimation<TSegment, TFrame, TEvent>, EnemyProjectileFrameStep>
		NextFrameHidingCases { get; } = new(
			static (shown, timeline) => shown.Match(NextFrameCases, timeline),
			static (hidden, _) => new EnemyProjectileFrameStep.Hide(hidden.Duration));

	/// <summary>
	/// A timed frame shows for its duration and a held one shows for good with no duration; the
	/// last two cases ignore the frame.
	/// </summary>
	private static UnpausedAnimationShownCases<TSegment, TFrame,
			EnemyProjectileTimelineAnimation<TSegment, TFrame, TEvent>, EnemyProjectileFrameStep>
		NextFrameCases { get; } = new(
			(shown, timeline) => new EnemyProjectileFrameStep.Show(
				timeline.Present(shown.Shown), shown.Duration, timeline.Placement(shown.Shown)),
			(held, timeline) => new EnemyProjectileFrameStep.ShowForGood(
				timeline.Present(held.Shown), timeline.Placement(held.Shown)),
			static (_, _) => EnemyProjectileFrameStep.Rests,
			static (_, _) => EnemyProjectileFrameStep.Deletes);
}
