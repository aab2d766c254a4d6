/*
 * Defines the Owtch enemy's animation as named segments of timed frames and cue events, and builds
 * the starting animations from them. Each Moving segment is a single cue carrying a horizontal
 * direction. It leads into the matching Crawling segment of three frames. Right crawling plays the
 * same three frames as left crawling, in reverse order. StartingWith looks up one of the prebuilt
 * animations by the segment it begins with.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;

namespace SuperMetroid.Core.Enemies.Owtch;

internal static partial class OwtchAnimations
{
    /// <summary>
    /// Every crawl frame lasts 8, so one pass through either crawl segment totals 24 duration
    /// units.
    /// </summary>
    internal static AnimationSegments<OwtchSegment, EnemyFrameId, OwtchCue> Segments { get; } = new(
        new Dictionary<OwtchSegment, AnimationBeat<EnemyFrameId, OwtchCue>[]>
        {
            [OwtchSegment.MovingLeft] = [Cue(new OwtchCue(HorizontalDirection.Left))],
            [OwtchSegment.CrawlingLeft] =
            [
                Show(OwtchCrawlingFeetAtRest, 8),
                Show(OwtchCrawlingFeetShuffling, 8),
                Show(OwtchCrawlingFeetStretched, 8)
            ],
            [OwtchSegment.MovingRight] = [Cue(new OwtchCue(HorizontalDirection.Right))],
            [OwtchSegment.CrawlingRight] =
            [
                Show(OwtchCrawlingFeetStretched, 8),
                Show(OwtchCrawlingFeetShuffling, 8),
                Show(OwtchCrawlingFeetAtRest, 8)
            ]
        });

    /// <summary>
    /// Only the two Moving segments are keys here, each leading into the whole Crawling segment for
    /// the same direction.
    /// </summary>
    internal static Dictionary<OwtchSegment, Animation<OwtchSegment>> StartingAt { get; } = new()
    {
        [OwtchSegment.MovingLeft] = Animation<OwtchSegment>.LeadingInto(
            [Segments.Whole(OwtchSegment.MovingLeft)],
            [Segments.Whole(OwtchSegment.CrawlingLeft)]),
        [OwtchSegment.MovingRight] = Animation<OwtchSegment>.LeadingInto(
            [Segments.Whole(OwtchSegment.MovingRight)],
            [Segments.Whole(OwtchSegment.CrawlingRight)])
    };

    /// <summary>
    /// Looking up a Crawling segment throws KeyNotFoundException, because it has no entry in
    /// StartingAt.
    /// </summary>
    internal static Animation<OwtchSegment> StartingWith(OwtchSegment segment)
    {
        return StartingAt[segment];
    }

    /// <summary>
    /// Wraps a frame and how long it is shown as a Frame beat.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, OwtchCue> Show(EnemyFrameId frame, int duration)
    {
        return new AnimationBeat<EnemyFrameId, OwtchCue>.Frame(frame, duration);
    }

    /// <summary>
    /// Wraps a cue as an Event beat, which names no frame or duration of its own.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, OwtchCue> Cue(OwtchCue cue)
    {
        return new AnimationBeat<EnemyFrameId, OwtchCue>.Event(cue);
    }
}
