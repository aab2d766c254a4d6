/*
 * Drives a projectile's art through an AnimationPlayer. Start builds a player from a segment, or
 * returns null when there is none. PlayOn then steps the player each frame: it shows the new
 * frame's sprite and radius, or calls delete once playback has stopped. BeatOf and PlaybackAt
 * convert between a playback position and a segment-plus-beat pair. InitialRadius reads a
 * first-frame radius table built once, when the type loads.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Running a projectile's art: <see cref="Start">started from its segment</see> and stepped one
/// frame per game frame; <see cref="PlayOn">spelled onto the platform</see>, deleted once it
/// stops.
/// </summary>
internal static partial class SamusProjectilePlayback
{
	/// <summary>
	/// Keyed by every segment in StartingAt, so InitialRadius throws on any segment missing from
	/// it.
	/// </summary>
	private static Dictionary<SamusProjectileSegment, Extent16<RoomPixels>> OpeningRadii
	{
		get;
	} = SamusProjectileAnimations.StartingAt.ToDictionary(
		entry => entry.Key,
		entry => OpeningRadius(entry.Value));

	internal static AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue>?
		Start(SamusProjectileSegment? segment)
	{
		switch (segment)
		{
			case SamusProjectileSegment notNone:
				return AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue>.Starting(
					SamusProjectileAnimations.Segments,
					SamusProjectileAnimations.StartingWith(notNone));
			default:
				return null;
		}
	}

	internal static SamusProjectileFrameId? StepToNewFrame(
		AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue> animation)
	{
		return Ensure.NotNull(animation).StepToNewFrame();
	}

	internal static void PlayOn(
		AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue> animation,
		InstalledProjectileFrameBindings frames,
		Action<ProjectileSpriteId?, Extent16<RoomPixels>> show,
		Action delete)
	{
		Ensure.NotNull(frames);
		Ensure.NotNull(show);
		Ensure.NotNull(delete);
		// A null step means no new frame this tick: nothing is shown, and delete runs only if the
		// player has also stopped.
		switch (StepToNewFrame(animation))
		{
			case SamusProjectileFrameId frame:
				show(frames.Resolve(frame), SamusProjectileFrameDefinitions.Radius(frame));
				break;
			default:
				if (animation.HasStopped)
				{
					delete();
				}

				break;
		}
	}

	internal static SamusProjectileSegmentBeat BeatOf(AnimationPlayback<SamusProjectileSegment> playback)
	{
		// StartOfAnimation carries no phase index, so it becomes beat 0 of the first phase's
		// segment.
		if (playback.Place == AnimationPlace.StartOfAnimation)
		{
			return new SamusProjectileSegmentBeat(
				playback.Animation.Phases[0].Segment,
				0);
		}

		var phase = playback.Animation.Phases[playback.Place.Phase];
		return new SamusProjectileSegmentBeat(
			phase.Segment,
			phase.FirstBeat + Math.Clamp(playback.Place.Beat, 0, phase.BeatCount));
	}

	internal static AnimationPlayback<SamusProjectileSegment> PlaybackAt(SamusProjectileSegmentBeat beat)
	{
		var animation = SamusProjectileAnimations.StartingWith(beat.Segment);
		// Only the first phase is addressed, so a beat outside 0..its BeatCount is rejected.
		if (beat.Beat < 0 || beat.Beat > animation.Phases[0].BeatCount)
		{
			throw new InvalidDataException(
				$"Samus projectile segment {beat.Segment} has no place after beat {beat.Beat}.");
		}

		return new AnimationPlayback<SamusProjectileSegment>(
			animation,
			beat.Beat == 0 ? AnimationPlace.StartOfAnimation : new AnimationPlace(0, beat.Beat));
	}

	internal static Extent16<RoomPixels> InitialRadius(SamusProjectileSegment? segment)
	{
		switch (segment)
		{
			case SamusProjectileSegment notNone:
				return OpeningRadii[notNone];
			default:
				// A null segment has no art, so its radius is zero.
				return Extent16<RoomPixels>.Zero;
		}
	}

	private static Extent16<RoomPixels> OpeningRadius(Animation<SamusProjectileSegment> animation)
	{
		// Uses the radius of the frame shown at the first phase's first beat.
		var phase = animation.Phases[0];
		return SamusProjectileFrameDefinitions.Radius(
			SamusProjectileAnimations.Segments.FrameShownAt(phase.Segment, phase.FirstBeat));
	}
}
