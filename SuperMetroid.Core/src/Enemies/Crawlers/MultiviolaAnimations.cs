using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>The Multiviola's single looping animation: ten ticks on each of 14 frames.</summary>
internal static partial class MultiviolaAnimations
{
	/// <summary>The phase sequence and its artwork.</summary>
	internal static AnimationSegments<MultiviolaSegment, EnemyFrameId, NoAnimationCue> Segments { get; } = new(
		new Dictionary<MultiviolaSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
		{
			[MultiviolaSegment.Flying] =
			[
				Show(EnemyFrameId.MultiviolaPlain, 10),
				Show(EnemyFrameId.MultiviolaFaceFaint, 10),
				Show(EnemyFrameId.MultiviolaFaceForming, 10),
				Show(EnemyFrameId.MultiviolaFaceDim, 10),
				Show(EnemyFrameId.MultiviolaFaceLit, 10),
				Show(EnemyFrameId.MultiviolaFaceBright, 10),
				Show(EnemyFrameId.MultiviolaFaceBrighter, 10),
				Show(EnemyFrameId.MultiviolaFaceBrightest, 10),
				Show(EnemyFrameId.MultiviolaFaceBrighter, 10),
				Show(EnemyFrameId.MultiviolaFaceBright, 10),
				Show(EnemyFrameId.MultiviolaFaceLit, 10),
				Show(EnemyFrameId.MultiviolaFaceDim, 10),
				Show(EnemyFrameId.MultiviolaFaceForming, 10),
				Show(EnemyFrameId.MultiviolaFaceFaint, 10)
			]
		});

	/// <summary>The looping animation that starts at each segment.</summary>
	internal static Dictionary<MultiviolaSegment, Animation<MultiviolaSegment>> StartingAt { get; } = new()
	{
		[MultiviolaSegment.Flying] = Animation<MultiviolaSegment>.Looping([Segments.Whole(MultiviolaSegment.Flying)])
	};

	/// <summary>The looping animation that starts at the given segment.</summary>
	internal static Animation<MultiviolaSegment> StartingWith(MultiviolaSegment segment) =>
		StartingAt[segment];

	/// <summary>A beat that shows one frame for the given number of ticks.</summary>
	static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) =>
		new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
}
