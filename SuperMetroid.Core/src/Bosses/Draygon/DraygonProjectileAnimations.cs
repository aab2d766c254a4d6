/*
 * Holds the fixed animation data for Draygon's goop and wall-turret projectiles, plus their
 * speeds. Segments lists, for each segment, the timed sprite frames and the cue events set among
 * them. StartingAt builds each permitted starting segment into an animation that loops, holds its
 * last frame, or continues into a follow-up segment. StartingAt calls Segments.Whole while it is
 * initialized, so Segments must stay declared above it: static property initializers run in text
 * order, and moving Segments below StartingAt would leave it unset at that point.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonProjectileAnimations
{
	/// <summary>
	/// Frame beats show a sprite for their duration, while cue beats raise an event and carry no
	/// duration.
	/// </summary>
	internal static UnpausedAnimationSegments<
		DraygonProjectileSegment,
		EnemyProjectileFrameId,
		DraygonProjectileCue> Segments { get; } =
			new(new Dictionary<DraygonProjectileSegment, AnimationBeat<
				EnemyProjectileFrameId,
				DraygonProjectileCue>.Unpaused[]>
			{
				// GoopTouch only raises StickToSamus, then leads into the Goop loop, so stuck goop
				// keeps animating.
				[DraygonProjectileSegment.GoopTouch] =
				[
					Cue(DraygonProjectileCue.StickToSamus)
				],
				[DraygonProjectileSegment.Goop] =
				[
					Show(EnemyProjectileFrameId.DraygonGoopSpiky, 10),
					Show(EnemyProjectileFrameId.DraygonGoopPuffed, 10),
					Show(EnemyProjectileFrameId.DraygonGoopRounded, 10),
					Show(EnemyProjectileFrameId.DraygonGoopLopsided, 10),
					Show(EnemyProjectileFrameId.DraygonGoopRounded, 10),
					Show(EnemyProjectileFrameId.DraygonGoopPuffed, 10),
				],
				[DraygonProjectileSegment.GoopShot] =
				[
					Show(EnemyProjectileFrameId.DraygonGoopCurled, 8),
					Show(EnemyProjectileFrameId.DraygonGoopScattered, 8),
					Cue(DraygonProjectileCue.SpawnDrops),
					Cue(DraygonProjectileCue.Delete),
				],
				[DraygonProjectileSegment.WallTurretBloom] =
				[
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksGathering, 5),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksDrawingIn, 4),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksClosingIn, 3),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksConverging, 3),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksNearing, 3),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksMeeting, 3),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksTwistedGathering, 4),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksTwistedDrawingIn, 3),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksTwistedClosingIn, 2),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksTwistedConverging, 2),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksTwistedNearing, 2),
					Show(EnemyProjectileFrameId.DraygonWallTurretSparksTwistedMeeting, 2),
					Show(EnemyProjectileFrameId.DraygonWallTurretGlowFaint, 10),
					Show(EnemyProjectileFrameId.DraygonWallTurretGlowDim, 10),
					Show(EnemyProjectileFrameId.DraygonWallTurretGlowBright, 10),
					Show(EnemyProjectileFrameId.DraygonWallTurretOrbForming, 10),
					Cue(DraygonProjectileCue.Fire),
				],
				[DraygonProjectileSegment.WallTurretFlight] =
				[
					Show(EnemyProjectileFrameId.DraygonWallTurretOrbBright, 8),
					Show(EnemyProjectileFrameId.DraygonWallTurretOrbFlickering, 8),
					Show(EnemyProjectileFrameId.DraygonWallTurretOrbDimmed, 8),
				],
			});

	/// <summary>
	/// GoopShot holds its last frame, but its Delete cue ends it before that matters.
	/// </summary>
	internal static IReadOnlyDictionary<DraygonProjectileSegment, Animation<DraygonProjectileSegment>> StartingAt { get; } =
		new Dictionary<DraygonProjectileSegment, Animation<DraygonProjectileSegment>>
		{
			[DraygonProjectileSegment.GoopTouch] =
				Animation<DraygonProjectileSegment>.LeadingInto(
					[Segments.Whole(DraygonProjectileSegment.GoopTouch)],
					[Segments.Whole(DraygonProjectileSegment.Goop)]),
			[DraygonProjectileSegment.Goop] =
				Animation<DraygonProjectileSegment>.Looping(
					[Segments.Whole(DraygonProjectileSegment.Goop)]),
			[DraygonProjectileSegment.GoopShot] =
				new Animation<DraygonProjectileSegment>(
					[Segments.Whole(DraygonProjectileSegment.GoopShot)],
					AnimationEnd.Holds),
			[DraygonProjectileSegment.WallTurretBloom] =
				Animation<DraygonProjectileSegment>.LeadingInto(
					[Segments.Whole(DraygonProjectileSegment.WallTurretBloom)],
					[Segments.Whole(DraygonProjectileSegment.WallTurretFlight)]),
		};

	/// <summary>
	/// Builds a cue beat, which raises an event such as Fire or Delete at its place in a segment's
	/// list instead of showing a sprite.
	/// </summary>
	private static AnimationBeat<
		EnemyProjectileFrameId,
		DraygonProjectileCue>.Unpaused Cue(DraygonProjectileCue cue)
	{
		// Wraps the cue in an Event beat, which takes no duration argument, so SpawnDrops and
		// Delete at the end of GoopShot add nothing to that segment's 8 + 8 = 16 of frame
		// duration.
		return new AnimationBeat<EnemyProjectileFrameId, DraygonProjectileCue>.Event(cue);
	}

	/// <summary>
	/// Builds a frame beat that shows one sprite for the given duration. A segment's length is the
	/// sum of its frame durations, so WallTurretBloom runs 21 + 15 + 40 = 76 before its Fire cue,
	/// and one Goop cycle runs 6 × 10 = 60.
	/// </summary>
	private static AnimationBeat<
		EnemyProjectileFrameId,
		DraygonProjectileCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration)
	{
		// Frame stores the sprite id together with its duration; every duration in this table is
		// positive, ranging from 2 up to 10.
		return new AnimationBeat<EnemyProjectileFrameId, DraygonProjectileCue>.Frame(frame, duration);
	}
}

/// <summary>
/// Turret orbs move faster than goop, at 3 against 2.
/// </summary>
public static partial class DraygonProjectileSpeeds
{
	/// <summary>
	/// Both speeds are compile-time constants, so other assemblies that read them keep the value
	/// they were built with until they are rebuilt.
	/// </summary>
	public const int WallTurret = 3;
	public const int Goop = 2;
}
