/*
 * Builds the baby turtle's animation data: the private helpers assemble arrays of frame,
 * held-frame and cue beats, Segments maps each segment to its beats, and StartingAt joins segments
 * into whole animations that StartingWith looks up. Left and right segments come from the same
 * helpers, so their timing and cue order always match. StartingAt's initializer reads Segments,
 * and static initializers in one file run in textual order, so Segments must stay declared above
 * StartingAt. Cue handlers outside this class react to the cue kinds, for example by switching
 * animation after LeaveShell.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

/// <summary>
/// Baby turtle animation tables. Left and right sets use the same beat layout with mirrored frame
/// ids.
/// </summary>
internal static partial class BabyTurtleAnimations
{
    /// <summary>
    /// Each crawl stride is four frames of 10, so two strides add 80 before the legs-trailing
    /// segment.
    /// </summary>
    private const int PushingStrides = 2;

    /// <summary>
    /// Spinning shows 1 + 4 + 5 + 5 + 5 = 20 of the same duration units, so the sound cue fires
    /// after the first unit. SetSpinningStoppable comes only after the 270 frame, once a full turn
    /// has played. StartingAt loops this segment, so both cues repeat every 20. LeaveShell runs 5 +
    /// 47 = 52 before its LeftShell cue and 99 in all. It exists only in a left-facing form and is
    /// used for both directions. HidingLeft ends on shell frame 0 and HidingRight on shell frame
    /// 180.
    /// </summary>
    internal static AnimationSegments<BabyTurtleSegment, EnemyFrameId, BabyTurtleCue> Segments { get; } =
        new(new Dictionary<BabyTurtleSegment, AnimationBeat<EnemyFrameId, BabyTurtleCue>[]>
        {
            [BabyTurtleSegment.CrawlingLeft] = Crawl(
                EnemyFrameId.TurtleBabyCrawlingLeftLegsTucked,
                EnemyFrameId.TurtleBabyCrawlingLeftLegsReaching,
                EnemyFrameId.TurtleBabyCrawlingLeftLegsPlanted,
                EnemyFrameId.TurtleBabyCrawlingLeftLegsPushing),
            [BabyTurtleSegment.CrawlingLeftLegsTrailing] = CrawlLegsTrailing(
                EnemyFrameId.TurtleBabyCrawlingLeftLegsTucked,
                EnemyFrameId.TurtleBabyCrawlingLeftLegsReaching,
                EnemyFrameId.TurtleBabyCrawlingLeftLegsTrailing,
                EnemyFrameId.TurtleBabyCrawlingLeftLegsLifting,
                EnemyFrameId.TurtleBabyCrawlingLeftLegsReturning),
            [BabyTurtleSegment.Spinning] =
            [
                Show(EnemyFrameId.TurtleBabyShellTurned0, 1),
                Cue(new(BabyTurtleCueKind.PlaySpinningSound)),
                Show(EnemyFrameId.TurtleBabyShellTurned0, 4),
                Show(EnemyFrameId.TurtleBabyShellTurned90, 5),
                Show(EnemyFrameId.TurtleBabyShellTurned180, 5),
                Show(EnemyFrameId.TurtleBabyShellTurned270, 5),
                Cue(new(BabyTurtleCueKind.SetSpinningStoppable)),
            ],
            [BabyTurtleSegment.HidingLeft] = Hiding(
                EnemyFrameId.TurtleBabyCrawlingLeftLegsReturning,
                EnemyFrameId.TurtleBabyCrawlingLeftLegsTrailing,
                EnemyFrameId.TurtleBabyShellTurned0),
            [BabyTurtleSegment.LeaveShell] =
            [
                Show(EnemyFrameId.TurtleBabyCrawlingLeftLegsTrailing, 5),
                Show(EnemyFrameId.TurtleBabyCrawlingLeftLegsReturning, 47),
                Cue(new(BabyTurtleCueKind.LeftShell)),
                Show(EnemyFrameId.TurtleBabyCrawlingLeftLegsReturning, 47),
            ],
            [BabyTurtleSegment.CrawlingRight] = Crawl(
                EnemyFrameId.TurtleBabyCrawlingRightLegsTucked,
                EnemyFrameId.TurtleBabyCrawlingRightLegsReaching,
                EnemyFrameId.TurtleBabyCrawlingRightLegsPlanted,
                EnemyFrameId.TurtleBabyCrawlingRightLegsPushing),
            [BabyTurtleSegment.CrawlingRightLegsTrailing] = CrawlLegsTrailing(
                EnemyFrameId.TurtleBabyCrawlingRightLegsTucked,
                EnemyFrameId.TurtleBabyCrawlingRightLegsReaching,
                EnemyFrameId.TurtleBabyCrawlingRightLegsTrailing,
                EnemyFrameId.TurtleBabyCrawlingRightLegsLifting,
                EnemyFrameId.TurtleBabyCrawlingRightLegsReturning),
            [BabyTurtleSegment.HidingRight] = Hiding(
                EnemyFrameId.TurtleBabyCrawlingRightLegsReturning,
                EnemyFrameId.TurtleBabyCrawlingRightLegsTrailing,
                EnemyFrameId.TurtleBabyShellTurned180),
        });

    /// <summary>
    /// Keyed only by segments an animation may start with. StartingWith on a legs-trailing segment
    /// throws KeyNotFoundException.
    /// </summary>
    internal static Dictionary<BabyTurtleSegment, Animation<BabyTurtleSegment>> StartingAt { get; } = new()
    {
        [BabyTurtleSegment.CrawlingLeft] = new(
            [Segments.Repeated(BabyTurtleSegment.CrawlingLeft, PushingStrides), Segments.Whole(BabyTurtleSegment.CrawlingLeftLegsTrailing)],
            AnimationEnd.Holds),
        [BabyTurtleSegment.Spinning] = Animation<BabyTurtleSegment>.Looping([Segments.Whole(BabyTurtleSegment.Spinning)]),
        [BabyTurtleSegment.HidingLeft] = new([Segments.Whole(BabyTurtleSegment.HidingLeft)], AnimationEnd.Holds),
        [BabyTurtleSegment.LeaveShell] = new([Segments.Whole(BabyTurtleSegment.LeaveShell)], AnimationEnd.Holds),
        [BabyTurtleSegment.CrawlingRight] = new(
            [Segments.Repeated(BabyTurtleSegment.CrawlingRight, PushingStrides), Segments.Whole(BabyTurtleSegment.CrawlingRightLegsTrailing)],
            AnimationEnd.Holds),
        [BabyTurtleSegment.HidingRight] = new([Segments.Whole(BabyTurtleSegment.HidingRight)], AnimationEnd.Holds),
    };

    /// <summary>
    /// The key must be one of the six segments in StartingAt. For CrawlingLeft, this yields two
    /// 40-long Crawl strides (80) followed by the 80-long legs-trailing segment, 160 in total. That
    /// gives eight Crawl cues, then LoopOrTurnAround at 160, after which the animation holds.
    /// </summary>
    internal static Animation<BabyTurtleSegment> StartingWith(BabyTurtleSegment segment) => StartingAt[segment];

    /// <summary>
    /// A Crawl cue opens each pair of frames, giving two cues per 40-long stride.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, BabyTurtleCue>[] Crawl(
        EnemyFrameId legsTucked,
        EnemyFrameId legsReaching,
        EnemyFrameId legsPlanted,
        EnemyFrameId legsPushing) =>
    [
        Cue(new(BabyTurtleCueKind.Crawl)),
        Show(legsTucked, 10),
        Show(legsReaching, 10),
        Cue(new(BabyTurtleCueKind.Crawl)),
        Show(legsPlanted, 10),
        Show(legsPushing, 10),
    ];

    /// <summary>
    /// Four pairs of 10 with a Crawl cue before each, 80 in total. The first pair matches Crawl,
    /// and the set ends with LoopOrTurnAround.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, BabyTurtleCue>[] CrawlLegsTrailing(
        EnemyFrameId legsTucked,
        EnemyFrameId legsReaching,
        EnemyFrameId legsTrailing,
        EnemyFrameId legsLifting,
        EnemyFrameId legsReturning) =>
    [
        Cue(new(BabyTurtleCueKind.Crawl)),
        Show(legsTucked, 10),
        Show(legsReaching, 10),
        Cue(new(BabyTurtleCueKind.Crawl)),
        Show(legsTrailing, 10),
        Show(legsLifting, 10),
        Cue(new(BabyTurtleCueKind.Crawl)),
        Show(legsTucked, 10),
        Show(legsReturning, 10),
        Cue(new(BabyTurtleCueKind.Crawl)),
        Show(legsTrailing, 10),
        Show(legsLifting, 10),
        Cue(new(BabyTurtleCueKind.LoopOrTurnAround)),
    ];

    /// <summary>
    /// 5 + 5 + 64 = 74 before the LeaveShell cue. The shell frame is then held, so the turtle stays
    /// hidden until the cue handler switches animation.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, BabyTurtleCue>[] Hiding(
        EnemyFrameId legsReturning,
        EnemyFrameId legsTrailing,
        EnemyFrameId turtleBabyShell) =>
    [
        Show(legsReturning, 5),
        Show(legsTrailing, 5),
        Show(turtleBabyShell, 64),
        Cue(new(BabyTurtleCueKind.LeaveShell)),
        Hold(turtleBabyShell),
    ];

    /// <summary>
    /// Wraps a frame with an explicit duration. Only these durations count toward the segment
    /// totals given above. Event and held-frame beats take no duration argument, so they add
    /// nothing to those totals.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, BabyTurtleCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, BabyTurtleCue>.Frame(frame, duration);
    /// <summary>
    /// Wraps a frame with no duration. Hiding uses it as its last beat so the shell frame stays on
    /// screen with no set end.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, BabyTurtleCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, BabyTurtleCue>.HeldFrame(frame);
    /// <summary>
    /// Wraps a cue as an Event beat. Where it sits relative to Show beats sets when it fires:
    /// before a pair it fires at that pair's start, and at the end it fires after the last frame's
    /// duration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, BabyTurtleCue> Cue(BabyTurtleCue cue) =>
        new AnimationBeat<EnemyFrameId, BabyTurtleCue>.Event(cue);
}
