using System.Collections.Generic;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

using Beat = SuperMetroid.Core.Animation.AnimationBeat<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, SuperMetroid.Core.Enemies.Beetom.BeetomCue>;

namespace SuperMetroid.Core.Enemies.Beetom;

/// <summary>
/// The beetom's pose tables. Each crawl opens with a cue that stops processing off screen and then strides through three leg poses (tucked, mid, out, mid) at ten frames apiece. Each hop opens with a cue that keeps processing off screen, pushes for four frames, stretches for eight, pushes for four more and then holds the tucked crawl pose. While latched, the gem flashes bright, plain and dim for five frames each, rests on the plain green face for 48 frames, and then moves on to the red flashes.
/// </summary>
internal static partial class BeetomAnimations
{
    /// <summary>
    /// Left and right tables mirror each other beat for beat, so an edit to one side needs the same
    /// edit on the other. Crawl cues sit in their own segments apart from the stride, so the cue
    /// comes once and only the stride follows. A stride cycle is 4 × 10 = 40 frames. The mid pose
    /// appears twice so the legs pass back through it instead of jumping from out to tucked. A
    /// hop's timed beats add to 4 + 8 + 4 = 16 frames. The green drain adds to 5 + 5 + 5 + 48 = 63
    /// frames before red, and one red cycle is 20 frames.
    /// </summary>
    internal static AnimationSegments<BeetomSegment, EnemyFrameId, BeetomCue> Segments { get; } = new(
        new Dictionary<BeetomSegment, Beat[]>()
        {
            [BeetomSegment.CrawlingLeft] =
            [
                Cue(new BeetomCue(BeetomCueKind.StopProcessingOffScreen)),
            ],
            [BeetomSegment.CrawlingLeftStride] =
            [
                Show(EnemyFrameId.BeetomCrawlingLeftLegsTucked, 10),
                Show(EnemyFrameId.BeetomCrawlingLeftLegsMid,    10),
                Show(EnemyFrameId.BeetomCrawlingLeftLegsOut,    10),
                Show(EnemyFrameId.BeetomCrawlingLeftLegsMid,    10),
            ],
            [BeetomSegment.HopLeft] =
            [
                Cue(new BeetomCue(BeetomCueKind.ProcessOffScreen)),
                Show(EnemyFrameId.BeetomHoppingLeftLegPushing,        4),
                Show(EnemyFrameId.BeetomHoppingLeftLegStretched,      8),
                Show(EnemyFrameId.BeetomHoppingLeftLegPushing,        4),
                Hold(EnemyFrameId.BeetomCrawlingLeftLegsTucked),
            ],
            [BeetomSegment.DrainingLeft] =
            [
                Show(EnemyFrameId.BeetomLatchedFacingLeftGemGreenBright,  5),
                Show(EnemyFrameId.BeetomLatchedFacingLeftGemGreen,        5),
                Show(EnemyFrameId.BeetomLatchedFacingLeftGemGreenDim,     5),
                Show(EnemyFrameId.BeetomLatchedFacingLeftGemGreen,       48),
            ],
            [BeetomSegment.DrainingLeftRed] =
            [
                Show(EnemyFrameId.BeetomLatchedFacingLeftGemRedBright,    5),
                Show(EnemyFrameId.BeetomLatchedFacingLeftGemRed,          5),
                Show(EnemyFrameId.BeetomLatchedFacingLeftGemRedDim,       5),
                Show(EnemyFrameId.BeetomLatchedFacingLeftGemRed,          5),
            ],
            [BeetomSegment.CrawlingRight] =
            [
                Cue(new BeetomCue(BeetomCueKind.StopProcessingOffScreen)),
            ],
            [BeetomSegment.CrawlingRightStride] =
            [
                Show(EnemyFrameId.BeetomCrawlingRightLegsTucked, 10),
                Show(EnemyFrameId.BeetomCrawlingRightLegsMid,    10),
                Show(EnemyFrameId.BeetomCrawlingRightLegsOut,    10),
                Show(EnemyFrameId.BeetomCrawlingRightLegsMid,    10),
            ],
            [BeetomSegment.HopRight] =
            [
                Cue(new BeetomCue(BeetomCueKind.ProcessOffScreen)),
                Show(EnemyFrameId.BeetomHoppingRightLegPushing,       4),
                Show(EnemyFrameId.BeetomHoppingRightLegStretched,     8),
                Show(EnemyFrameId.BeetomHoppingRightLegPushing,       4),
                Hold(EnemyFrameId.BeetomCrawlingRightLegsTucked),
            ],
            [BeetomSegment.DrainingRight] =
            [
                Show(EnemyFrameId.BeetomLatchedFacingRightGemGreenBright, 5),
                Show(EnemyFrameId.BeetomLatchedFacingRightGemGreen,       5),
                Show(EnemyFrameId.BeetomLatchedFacingRightGemGreenDim,    5),
                Show(EnemyFrameId.BeetomLatchedFacingRightGemGreen,      48),
            ],
            [BeetomSegment.DrainingRightRed] =
            [
                Show(EnemyFrameId.BeetomLatchedFacingRightGemRedBright,   5),
                Show(EnemyFrameId.BeetomLatchedFacingRightGemRed,         5),
                Show(EnemyFrameId.BeetomLatchedFacingRightGemRedDim,      5),
                Show(EnemyFrameId.BeetomLatchedFacingRightGemRed,         5),
            ],
        });

    /// <summary>
    /// Crawls and drains play their opening segment once and then lead into the segment that follows it; hops play through once and hold their last pose.
    /// </summary>
    internal static Dictionary<BeetomSegment, Animation<BeetomSegment>> StartingAt { get; } = new()
    {
        [BeetomSegment.CrawlingLeft]  = Animation<BeetomSegment>.LeadingInto([Segments.Whole(BeetomSegment.CrawlingLeft)],  [Segments.Whole(BeetomSegment.CrawlingLeftStride)]),
        [BeetomSegment.HopLeft]       = new Animation<BeetomSegment>([Segments.Whole(BeetomSegment.HopLeft)], AnimationEnd.Holds),
        [BeetomSegment.DrainingLeft]  = Animation<BeetomSegment>.LeadingInto([Segments.Whole(BeetomSegment.DrainingLeft)],  [Segments.Whole(BeetomSegment.DrainingLeftRed)]),
        [BeetomSegment.CrawlingRight] = Animation<BeetomSegment>.LeadingInto([Segments.Whole(BeetomSegment.CrawlingRight)], [Segments.Whole(BeetomSegment.CrawlingRightStride)]),
        [BeetomSegment.HopRight]      = new Animation<BeetomSegment>([Segments.Whole(BeetomSegment.HopRight)], AnimationEnd.Holds),
        [BeetomSegment.DrainingRight] = Animation<BeetomSegment>.LeadingInto([Segments.Whole(BeetomSegment.DrainingRight)], [Segments.Whole(BeetomSegment.DrainingRightRed)]),
    };

    /// <summary>
    /// Only the six opening segments are keys. Passing a stride or red segment throws
    /// KeyNotFoundException from the dictionary indexer.
    /// </summary>
    internal static Animation<BeetomSegment> StartingWith(BeetomSegment segment) => StartingAt[segment];

    /// <summary>
    /// A held frame has no duration. It is the pose a hop keeps after its 16 timed frames.
    /// </summary>
    private static Beat Hold(EnemyFrameId frame) => new Beat.HeldFrame(frame);

    private static Beat Show(EnemyFrameId frame, int duration) => new Beat.Frame(frame, duration);

    /// <summary>
    /// Cue beats take no frame count, and each segment that has one places it before any pose.
    /// </summary>
    private static Beat Cue(BeetomCue cue) => new Beat.Event(cue);
}
