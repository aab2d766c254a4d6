/*
 * Builds, once in the static constructor, the looping animation played for each crawler surface
 * segment. Each segment's frames are turned into beats of ten updates by Cycle and Show and stored
 * in Segments. StartingAt then wraps each segment in a looping animation, and StartingWith reads
 * from it. Segments must be assigned first, because every StartingAt entry reads Segments.Whole.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Crawlers;

[StateGraph(NodeKind.Catalog)]
internal static partial class CrawlerAnimations
{
    /// <summary>
    /// Beats for each segment, keyed by segment. The middle poses are listed again in reverse, so
    /// each loop returns to its first frame without repeating the end frames. For example, Sciser
    /// plays Tucked, Mid, Out, Mid and then Tucked again: four beats, or 40 updates a loop.
    /// </summary>
    internal static AnimationSegments<CrawlerSegment, EnemyFrameId, NoAnimationCue> Segments { get; }
    /// <summary>
    /// One looping animation for each value that Enum.GetValues returns for CrawlerSegment. Each
    /// animation holds only that segment's whole beat sequence.
    /// </summary>
    internal static Dictionary<CrawlerSegment, Animation<CrawlerSegment>> StartingAt { get; }

    /// <summary>
    /// Every segment loops its surface's frames, ten updates each as the Multiviola's; the Viola's
    /// face lights up and fades back like the Multiviola's, and legs and bodies swing back through
    /// their middle poses.
    /// </summary>
    static CrawlerAnimations()
    {
        // Loop lengths at ten updates a frame: Sciser has 4 frames (40 updates), Zero 6 (60),
        // Spiny Crawler 5 (50) and Viola 14 (140). Zero and Viola end on the frame just before
        // their first, so the loop wraps smoothly.
        Segments = new(new Dictionary<CrawlerSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            [CrawlerSegment.SciserOnLeftWall] = Cycle(EnemyFrameId.SciserOnLeftWallLegsTucked, EnemyFrameId.SciserOnLeftWallLegsMid, EnemyFrameId.SciserOnLeftWallLegsOut, EnemyFrameId.SciserOnLeftWallLegsMid),
            [CrawlerSegment.SciserOnRightWall] = Cycle(EnemyFrameId.SciserOnRightWallLegsTucked, EnemyFrameId.SciserOnRightWallLegsMid, EnemyFrameId.SciserOnRightWallLegsOut, EnemyFrameId.SciserOnRightWallLegsMid),
            [CrawlerSegment.SciserOnCeiling] = Cycle(EnemyFrameId.SciserOnCeilingLegsTucked, EnemyFrameId.SciserOnCeilingLegsMid, EnemyFrameId.SciserOnCeilingLegsOut, EnemyFrameId.SciserOnCeilingLegsMid),
            [CrawlerSegment.SciserOnFloor] = Cycle(EnemyFrameId.SciserOnFloorLegsTucked, EnemyFrameId.SciserOnFloorLegsMid, EnemyFrameId.SciserOnFloorLegsOut, EnemyFrameId.SciserOnFloorLegsMid),
            [CrawlerSegment.ZeroOnLeftWall] = Cycle(EnemyFrameId.ZeroOnLeftWallContracted, EnemyFrameId.ZeroOnLeftWallStretching, EnemyFrameId.ZeroOnLeftWallStretched, EnemyFrameId.ZeroOnLeftWallFullyStretched, EnemyFrameId.ZeroOnLeftWallStretched, EnemyFrameId.ZeroOnLeftWallStretching),
            [CrawlerSegment.ZeroOnRightWall] = Cycle(EnemyFrameId.ZeroOnRightWallContracted, EnemyFrameId.ZeroOnRightWallStretching, EnemyFrameId.ZeroOnRightWallStretched, EnemyFrameId.ZeroOnRightWallFullyStretched, EnemyFrameId.ZeroOnRightWallStretched, EnemyFrameId.ZeroOnRightWallStretching),
            [CrawlerSegment.ZeroOnCeiling] = Cycle(EnemyFrameId.ZeroOnCeilingContracted, EnemyFrameId.ZeroOnCeilingStretching, EnemyFrameId.ZeroOnCeilingStretched, EnemyFrameId.ZeroOnCeilingFullyStretched, EnemyFrameId.ZeroOnCeilingStretched, EnemyFrameId.ZeroOnCeilingStretching),
            [CrawlerSegment.ZeroOnFloor] = Cycle(EnemyFrameId.ZeroOnFloorContracted, EnemyFrameId.ZeroOnFloorStretching, EnemyFrameId.ZeroOnFloorStretched, EnemyFrameId.ZeroOnFloorFullyStretched, EnemyFrameId.ZeroOnFloorStretched, EnemyFrameId.ZeroOnFloorStretching),
            [CrawlerSegment.ViolaIdle] = Cycle(EnemyFrameId.ViolaPlain, EnemyFrameId.ViolaFaceFaint, EnemyFrameId.ViolaFaceForming, EnemyFrameId.ViolaFaceDim, EnemyFrameId.ViolaFaceLit, EnemyFrameId.ViolaFaceBright, EnemyFrameId.ViolaFaceBrighter, EnemyFrameId.ViolaFaceBrightest, EnemyFrameId.ViolaFaceBrighter, EnemyFrameId.ViolaFaceBright, EnemyFrameId.ViolaFaceLit, EnemyFrameId.ViolaFaceDim, EnemyFrameId.ViolaFaceForming, EnemyFrameId.ViolaFaceFaint),
            [CrawlerSegment.SpinyCrawlerOnLeftWall] = Cycle(EnemyFrameId.SpinyCrawlerOnLeftWallSpinesTurned0, EnemyFrameId.SpinyCrawlerOnLeftWallSpinesTurned12, EnemyFrameId.SpinyCrawlerOnLeftWallSpinesTurned24, EnemyFrameId.SpinyCrawlerOnLeftWallSpinesTurned36, EnemyFrameId.SpinyCrawlerOnLeftWallSpinesTurned48),
            [CrawlerSegment.SpinyCrawlerOnRightWall] = Cycle(EnemyFrameId.SpinyCrawlerOnRightWallSpinesTurned0, EnemyFrameId.SpinyCrawlerOnRightWallSpinesTurned12, EnemyFrameId.SpinyCrawlerOnRightWallSpinesTurned24, EnemyFrameId.SpinyCrawlerOnRightWallSpinesTurned36, EnemyFrameId.SpinyCrawlerOnRightWallSpinesTurned48),
            [CrawlerSegment.SpinyCrawlerOnCeiling] = Cycle(EnemyFrameId.SpinyCrawlerOnCeilingSpinesTurned0, EnemyFrameId.SpinyCrawlerOnCeilingSpinesTurned12, EnemyFrameId.SpinyCrawlerOnCeilingSpinesTurned24, EnemyFrameId.SpinyCrawlerOnCeilingSpinesTurned36, EnemyFrameId.SpinyCrawlerOnCeilingSpinesTurned48),
            [CrawlerSegment.SpinyCrawlerOnFloor] = Cycle(EnemyFrameId.SpinyCrawlerOnFloorSpinesTurned0, EnemyFrameId.SpinyCrawlerOnFloorSpinesTurned12, EnemyFrameId.SpinyCrawlerOnFloorSpinesTurned24, EnemyFrameId.SpinyCrawlerOnFloorSpinesTurned36, EnemyFrameId.SpinyCrawlerOnFloorSpinesTurned48),
        });
        // Runs after Segments is assigned, since each entry reads Segments.Whole. The key set
        // comes from the enum and not from Segments, so every enum value becomes a key here.
        StartingAt = Enum.GetValues<CrawlerSegment>().ToDictionary(
            segment => segment,
            segment => Animation<CrawlerSegment>.Looping([Segments.Whole(segment)]));
    }

    /// <summary>
    /// Turns the frames into beats in the order given, each lasting 10 updates with no cue. Five
    /// frames give five beats, 50 updates in all. An empty argument list gives an empty array.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Cycle(params EnemyFrameId[] frames)
        => [.. frames.Select(frame => Show(frame, 10))];

    /// <summary>
    /// A segment that is not a key in StartingAt makes the Dictionary indexer throw
    /// KeyNotFoundException.
    /// </summary>
    internal static Animation<CrawlerSegment> StartingWith(CrawlerSegment segment) => StartingAt[segment];

    /// <summary>
    /// Wraps one frame and its duration in the Frame case of AnimationBeat; the cue type is
    /// NoAnimationCue, so no cue is attached.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration)
        => new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
}
