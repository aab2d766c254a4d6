/*
 * Builds the pipe bug wing-beat animations and picks which one a Zeb or Zebbo plays.
 * PipeBugAnimationChoices turns a kind and a facing into a direction-keyed segment. The static
 * constructor fills Segments with frame beats, then wraps each segment into a looping animation in
 * StartingAt, which StartingWith looks up. That constructor must assign Segments before
 * StartingAt. Every beat uses the same WingPoseUpdates duration.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.PipeBugs;

// Shared by Zeb and Zebbo. Rising and Shooting pick a direction-keyed packet
// per kind.
/// <summary>
/// Maps a kind and facing to the direction-keyed Rising or Shooting segment.
/// </summary>
internal static partial class PipeBugAnimationChoices
{
	/// <summary>
	/// Any kind other than Weak, the Zeb's, gets the Zebbo segments, here and in Shooting.
	/// </summary>
	internal static PipeBugSegment Rising(BrinstarPipeBugKind kind, HorizontalDirection facing) => kind switch
	{
		BrinstarPipeBugKind.Weak => Facing(facing, PipeBugSegment.ZebRisingLeft, PipeBugSegment.ZebRisingRight),
		_ => Facing(facing, PipeBugSegment.ZebboRisingLeft, PipeBugSegment.ZebboRisingRight),
	};

	/// <summary>
	/// Traced: Weak facing Right gives ZebShootingRight, and Strong-or-other facing Left gives
	/// ZebboShootingLeft. Neither this method nor Rising ever returns a Gamet or Geega segment, so
	/// those segments are reached only by naming them directly.
	/// </summary>
	internal static PipeBugSegment Shooting(BrinstarPipeBugKind kind, HorizontalDirection facing) => kind switch
	{
		BrinstarPipeBugKind.Weak => Facing(facing, PipeBugSegment.ZebShootingLeft, PipeBugSegment.ZebShootingRight),
		_ => Facing(facing, PipeBugSegment.ZebboShootingLeft, PipeBugSegment.ZebboShootingRight),
	};

	/// <summary>
	/// Any facing other than Left picks the right-hand segment.
	/// </summary>
	private static PipeBugSegment Facing(
		HorizontalDirection facing, PipeBugSegment left, PipeBugSegment right)
		=> facing == HorizontalDirection.Left ? left : right;
}

internal static partial class PipeBugAnimations
{
	/// <summary>
	/// Holds the frame beats for each segment key. A loop's length in updates is its pose count
	/// times WingPoseUpdates.
	/// </summary>
	internal static AnimationSegments<PipeBugSegment, EnemyFrameId, NoAnimationCue> Segments { get; }

	/// <summary>
	/// Holds one looping animation per PipeBugSegment enum value, built from Segments once in the
	/// static constructor. StartingWith hands out these shared instances rather than building new
	/// ones.
	/// </summary>
	internal static Dictionary<PipeBugSegment, Animation<PipeBugSegment>> StartingAt { get; }

	/// <summary>
	/// Every segment loops a wing beat, down through the poses and back up, WingPoseUpdates each.
	/// Zebbo and Geega have three wing poses per set, Zeb and Gamet five.
	/// </summary>
	static PipeBugAnimations()
	{
		// Each Zeb and Gamet entry lists eight poses: five distinct ones down and then three back
		// up. That gives 8 × 2 = 16 updates per loop. Each Zebbo and Geega entry lists four poses,
		// giving 8 updates. Zeb Rising and Shooting use identical frames and differ only by key,
		// and so do Gamet Rising and Flying. Zebbo Shooting uses the Darting frames, and Geega
		// Arcing uses the Tilted ones. The Left and Right sets mirror each other pose for pose.
		Segments = new(new Dictionary<PipeBugSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
		{
			[PipeBugSegment.ZebRisingLeft] = Flap(EnemyFrameId.ZebFacingLeftWingsUp, EnemyFrameId.ZebFacingLeftWingsRaised, EnemyFrameId.ZebFacingLeftWingsLevel, EnemyFrameId.ZebFacingLeftWingsLowered, EnemyFrameId.ZebFacingLeftWingsDown, EnemyFrameId.ZebFacingLeftWingsLowered, EnemyFrameId.ZebFacingLeftWingsLevel, EnemyFrameId.ZebFacingLeftWingsRaised),
			[PipeBugSegment.ZebShootingLeft] = Flap(EnemyFrameId.ZebFacingLeftWingsUp, EnemyFrameId.ZebFacingLeftWingsRaised, EnemyFrameId.ZebFacingLeftWingsLevel, EnemyFrameId.ZebFacingLeftWingsLowered, EnemyFrameId.ZebFacingLeftWingsDown, EnemyFrameId.ZebFacingLeftWingsLowered, EnemyFrameId.ZebFacingLeftWingsLevel, EnemyFrameId.ZebFacingLeftWingsRaised),
			[PipeBugSegment.ZebboRisingLeft] = Flap(EnemyFrameId.ZebboRisingFacingLeftWingsUp, EnemyFrameId.ZebboRisingFacingLeftWingsLevel, EnemyFrameId.ZebboRisingFacingLeftWingsDown, EnemyFrameId.ZebboRisingFacingLeftWingsLevel),
			[PipeBugSegment.ZebboShootingLeft] = Flap(EnemyFrameId.ZebboDartingFacingLeftWingsUp, EnemyFrameId.ZebboDartingFacingLeftWingsLevel, EnemyFrameId.ZebboDartingFacingLeftWingsDown, EnemyFrameId.ZebboDartingFacingLeftWingsLevel),
			[PipeBugSegment.GametRisingLeft] = Flap(EnemyFrameId.GametFacingLeftWingsUp, EnemyFrameId.GametFacingLeftWingsRaised, EnemyFrameId.GametFacingLeftWingsLevel, EnemyFrameId.GametFacingLeftWingsLowered, EnemyFrameId.GametFacingLeftWingsDown, EnemyFrameId.GametFacingLeftWingsLowered, EnemyFrameId.GametFacingLeftWingsLevel, EnemyFrameId.GametFacingLeftWingsRaised),
			[PipeBugSegment.GametFlyingLeft] = Flap(EnemyFrameId.GametFacingLeftWingsUp, EnemyFrameId.GametFacingLeftWingsRaised, EnemyFrameId.GametFacingLeftWingsLevel, EnemyFrameId.GametFacingLeftWingsLowered, EnemyFrameId.GametFacingLeftWingsDown, EnemyFrameId.GametFacingLeftWingsLowered, EnemyFrameId.GametFacingLeftWingsLevel, EnemyFrameId.GametFacingLeftWingsRaised),
			[PipeBugSegment.GeegaFlyingLeft] = Flap(EnemyFrameId.GeegaLevelFacingLeftWingsUp, EnemyFrameId.GeegaLevelFacingLeftWingsLevel, EnemyFrameId.GeegaLevelFacingLeftWingsDown, EnemyFrameId.GeegaLevelFacingLeftWingsLevel),
			[PipeBugSegment.GeegaArcingLeft] = Flap(EnemyFrameId.GeegaTiltedFacingLeftWingsUp, EnemyFrameId.GeegaTiltedFacingLeftWingsLevel, EnemyFrameId.GeegaTiltedFacingLeftWingsDown, EnemyFrameId.GeegaTiltedFacingLeftWingsLevel),
			[PipeBugSegment.ZebRisingRight] = Flap(EnemyFrameId.ZebFacingRightWingsUp, EnemyFrameId.ZebFacingRightWingsRaised, EnemyFrameId.ZebFacingRightWingsLevel, EnemyFrameId.ZebFacingRightWingsLowered, EnemyFrameId.ZebFacingRightWingsDown, EnemyFrameId.ZebFacingRightWingsLowered, EnemyFrameId.ZebFacingRightWingsLevel, EnemyFrameId.ZebFacingRightWingsRaised),
			[PipeBugSegment.ZebShootingRight] = Flap(EnemyFrameId.ZebFacingRightWingsUp, EnemyFrameId.ZebFacingRightWingsRaised, EnemyFrameId.ZebFacingRightWingsLevel, EnemyFrameId.ZebFacingRightWingsLowered, EnemyFrameId.ZebFacingRightWingsDown, EnemyFrameId.ZebFacingRightWingsLowered, EnemyFrameId.ZebFacingRightWingsLevel, EnemyFrameId.ZebFacingRightWingsRaised),
			[PipeBugSegment.ZebboRisingRight] = Flap(EnemyFrameId.ZebboRisingFacingRightWingsUp, EnemyFrameId.ZebboRisingFacingRightWingsLevel, EnemyFrameId.ZebboRisingFacingRightWingsDown, EnemyFrameId.ZebboRisingFacingRightWingsLevel),
			[PipeBugSegment.ZebboShootingRight] = Flap(EnemyFrameId.ZebboDartingFacingRightWingsUp, EnemyFrameId.ZebboDartingFacingRightWingsLevel, EnemyFrameId.ZebboDartingFacingRightWingsDown, EnemyFrameId.ZebboDartingFacingRightWingsLevel),
			[PipeBugSegment.GametRisingRight] = Flap(EnemyFrameId.GametFacingRightWingsUp, EnemyFrameId.GametFacingRightWingsRaised, EnemyFrameId.GametFacingRightWingsLevel, EnemyFrameId.GametFacingRightWingsLowered, EnemyFrameId.GametFacingRightWingsDown, EnemyFrameId.GametFacingRightWingsLowered, EnemyFrameId.GametFacingRightWingsLevel, EnemyFrameId.GametFacingRightWingsRaised),
			[PipeBugSegment.GametFlyingRight] = Flap(EnemyFrameId.GametFacingRightWingsUp, EnemyFrameId.GametFacingRightWingsRaised, EnemyFrameId.GametFacingRightWingsLevel, EnemyFrameId.GametFacingRightWingsLowered, EnemyFrameId.GametFacingRightWingsDown, EnemyFrameId.GametFacingRightWingsLowered, EnemyFrameId.GametFacingRightWingsLevel, EnemyFrameId.GametFacingRightWingsRaised),
			[PipeBugSegment.GeegaFlyingRight] = Flap(EnemyFrameId.GeegaLevelFacingRightWingsUp, EnemyFrameId.GeegaLevelFacingRightWingsLevel, EnemyFrameId.GeegaLevelFacingRightWingsDown, EnemyFrameId.GeegaLevelFacingRightWingsLevel),
			[PipeBugSegment.GeegaArcingRight] = Flap(EnemyFrameId.GeegaTiltedFacingRightWingsUp, EnemyFrameId.GeegaTiltedFacingRightWingsLevel, EnemyFrameId.GeegaTiltedFacingRightWingsDown, EnemyFrameId.GeegaTiltedFacingRightWingsLevel),
		});
		// This must stay after the Segments assignment, because it calls Segments.Whole. If the
		// two were swapped, Segments would still be null there, and the type initializer would
		// fail. Each animation loops a single Whole range of its own segment.
		StartingAt = Enum.GetValues<PipeBugSegment>().ToDictionary(
			segment => segment,
			segment => Animation<PipeBugSegment>.Looping([Segments.Whole(segment)]));
	}

	/// <summary>
	/// This is a compile-time constant, so the static constructor can use it even though it is
	/// declared below. Raising it to 3 would stretch a Zeb loop from 16 to 24 updates and a Zebbo
	/// loop from 8 to 12.
	/// </summary>
	private const int WingPoseUpdates = 2;

	/// <summary>
	/// Keeps the poses in the order given and gives each one beat of WingPoseUpdates. Callers must
	/// therefore spell out the return sweep of the wing themselves. Four poses become four beats,
	/// and no poses give an empty array.
	/// </summary>
	private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Flap(params EnemyFrameId[] poses)
		=> [.. poses.Select(pose => Show(pose, WingPoseUpdates))];

	/// <summary>
	/// A segment with no entry in StartingAt makes the dictionary indexer throw
	/// KeyNotFoundException.
	/// </summary>
	internal static Animation<PipeBugSegment> StartingWith(PipeBugSegment segment) => StartingAt[segment];

	/// <summary>
	/// A single beat showing the frame for the given duration, with no cue attached.
	/// </summary>
	private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration)
		=> new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
}
