/*
 * Collects the distinct frames an animation shows: for each phase it takes that phase's slice of
 * beats from its segment and keeps each beat's shown frame.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.AssetExtraction.Artwork;

	internal static partial class AnimationSegmentFrames
	{
		internal static IEnumerable<TFrame> FramesOf<TSegment, TFrame, TEvent, TBeat, TShown>(
			this AnimationSegmentPlay<TSegment, TFrame, TEvent, TBeat, TShown> segments,
			Animation<TSegment> animation)
			where TSegment : struct
			where TFrame : struct
			where TBeat : class, IAnimationBeat<TFrame, TEvent>
			where TShown : class
		{
			return
			(
				from phase in Ensure.NotNull(animation).Phases
				from beat in segments.Beats(phase.Segment).Skip(phase.FirstBeat).Take(phase.BeatCount)
				select beat.ShownFrame
			)
			.OfType<TFrame>()
			.Distinct();
		}
	}
