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
	/// Any kind other than Zeb gets the Zebbo segments, here and in Shooting.
	/// </summary>
	internal static PipeBugSegment Rising(BrinstarPipeBugKind kind, HorizontalDirection facing) => kind switch
	{
		BrinstarPipeBugKind.Zeb => Facing(facing, PipeBugSegment.ZebRisingLeft, PipeBugSegment.ZebRisingRight),
		_ => Facing(facing, PipeBugSegment.ZebboRisingLeft, PipeBugSegment.ZebboRisingRight),
	};

	internal static PipeBugSegment Shooting(BrinstarPipeBugKind kind, HorizontalDirection facing) => kind switch
	{
		BrinstarPipeBugKind.Zeb => Facing(facing, PipeBugSegment.ZebShootingLeft, PipeBugSegment.ZebShootingRight),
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
	internal static AnimationSegments<PipeBugSegment, EnemyFrameId, NoAnimationCue> Segments { get; }

	internal static Dictionary<PipeBugSegment, Animation<PipeBugSegment>> StartingAt { get; }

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
