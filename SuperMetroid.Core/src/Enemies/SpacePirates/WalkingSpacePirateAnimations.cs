/*
 * Builds, once at type initialization, a beat table and a table of starting animations for the
 * walking space pirate, both keyed by segment. FacedBeats runs once per side with that side's
 * FacedSegments and frame set, and the two results merge into Segments. FacedStarts runs twice
 * with the sides swapped, and the results merge into StartingAt, whose animations Walk builds from
 * whole phases of Segments. Because Walk reads Segments, LeftSegments, RightSegments and Segments
 * must be initialized before StartingAt, which their order in this file provides.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// Presents the walking pirate's segments and faced-pose timing.
/// </summary>
internal static partial class WalkingSpacePirateAnimations
{
    /// <summary>
    /// Passed with the side's striding frames to AnimationBeats.Steady to build each stride
    /// segment's beats.
    /// </summary>
    private const int StridePoseUpdates = 10;

    /// <summary>
    /// The left and right sets must hold distinct segments, because merging both sides with
    /// ToDictionary throws on a repeated key.
    /// </summary>
    private static FacedSegments LeftSegments { get; } = new(
        WalkingSpacePirateSegment.FlinchFacingLeft,
        WalkingSpacePirateSegment.WalkingLeft,
        WalkingSpacePirateSegment.WalkingLeftStride,
        WalkingSpacePirateSegment.FireLasersLeft,
        WalkingSpacePirateSegment.LookingFacingLeft);

    private static FacedSegments RightSegments { get; } = new(
        WalkingSpacePirateSegment.FlinchFacingRight,
        WalkingSpacePirateSegment.WalkingRight,
        WalkingSpacePirateSegment.WalkingRightStride,
        WalkingSpacePirateSegment.FireLasersRight,
        WalkingSpacePirateSegment.LookingFacingRight);

    /// <summary>
    /// Left beats come first, then right; a segment present on both sides would make ToDictionary
    /// throw ArgumentException.
    /// </summary>
    internal static AnimationSegments<WalkingSpacePirateSegment, EnemyFrameId, WalkingSpacePirateCue> Segments { get; } =
        new(FacedBeats(WalkingSpacePirateSide.Left, LeftSegments).Concat(FacedBeats(WalkingSpacePirateSide.Right, RightSegments))
            .ToDictionary());

    /// <summary>
    /// Keys are each side's Flinch, Walking, FireLasers and Looking segments; stride segments get
    /// no entry.
    /// </summary>
    internal static Dictionary<WalkingSpacePirateSegment, Animation<WalkingSpacePirateSegment>> StartingAt { get; } =
        FacedStarts(LeftSegments, RightSegments).Concat(FacedStarts(RightSegments, LeftSegments)).ToDictionary();

    /// <summary>
    /// Throws KeyNotFoundException for a stride segment, since StartingAt has no key for it.
    /// </summary>
    internal static Animation<WalkingSpacePirateSegment> StartingWith(WalkingSpacePirateSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Walking holds only a heading cue and no frame. Frame time per segment: flinch 16; fire
    /// lasers 24+8+8+8+8+24+8+8+8+8 = 112, with FireLaser cues at 8, 2 and -8 between poses and a
    /// Signal cue last; looking 32+10+32+10+32+8 = 124, ending on the shared facing-viewer frame.
    /// </summary>
    private static Dictionary<WalkingSpacePirateSegment, AnimationBeat<EnemyFrameId, WalkingSpacePirateCue>[]>
        FacedBeats(WalkingSpacePirateSide side, FacedSegments segments) => new()
    {
        [segments.Flinch] =
        [
            Cue(new WalkingSpacePirateCue.Begin(WalkingSpacePirateAction.StandingStill)),
            Show(side.Flinch, 16)
        ],
        [segments.Walking] =
        [
            Cue(new WalkingSpacePirateCue.BeginHeading(WalkingSpacePirateAction.Walking, side.Facing))
        ],
        [segments.WalkingStride] = AnimationBeats<EnemyFrameId, WalkingSpacePirateCue>.Steady(StridePoseUpdates, side.Striding),
        [segments.FireLasers] =
        [
            Cue(new WalkingSpacePirateCue.Begin(WalkingSpacePirateAction.StandingStill)),
            Show(side.Standing, 24),
            Show(side.ClawsLifting, 8),
            Show(side.ClawsForward, 8),
            Show(side.ClawsRaised, 8),
            Cue(new WalkingSpacePirateCue.FireLaser(side.Facing, 8)),
            Show(side.ClawsRaisedLeaning, 8),
            Cue(new WalkingSpacePirateCue.FireLaser(side.Facing, 2)),
            Show(side.Firing, 24),
            Cue(new WalkingSpacePirateCue.FireLaser(side.Facing, -8)),
            Show(side.ClawsRaisedLeaning, 8),
            Show(side.ClawsRaised, 8),
            Show(side.ClawsForward, 8),
            Show(side.ClawsLifting, 8),
            Cue(new WalkingSpacePirateCue.Signal())
        ],
        [segments.Looking] =
        [
            Cue(new WalkingSpacePirateCue.Begin(WalkingSpacePirateAction.StandingStill)),
            Show(side.LookingAtViewer, 32),
            Show(side.Standing, 10),
            Show(side.LookingAway, 32),
            Show(side.Standing, 10),
            Show(side.LookingAtViewer, 32),
            Show(EnemyFrameId.WalkingPirateFacingViewer, 8)
        ]
    };

    /// <summary>
    /// Flinch and Walking go on walking on the same side, while FireLasers and Looking end by
    /// heading and striding the opposite way; called once with each side as segments.
    /// </summary>
    private static Dictionary<WalkingSpacePirateSegment, Animation<WalkingSpacePirateSegment>> FacedStarts(
        FacedSegments segments, FacedSegments opposite) => new()
    {
        [segments.Flinch] = Walk(
            new[] { segments.Flinch }, segments.Walking, segments.WalkingStride),
        [segments.Walking] = Walk([], segments.Walking, segments.WalkingStride),
        [segments.FireLasers] = Walk(
            new[] { segments.FireLasers, segments.Looking }, opposite.Walking, opposite.WalkingStride),
        [segments.Looking] = Walk(
            new[] { segments.Looking }, opposite.Walking, opposite.WalkingStride)
    };

    private sealed record FacedSegments(
        WalkingSpacePirateSegment Flinch,
        WalkingSpacePirateSegment Walking,
        WalkingSpacePirateSegment WalkingStride,
        WalkingSpacePirateSegment FireLasers,
        WalkingSpacePirateSegment Looking);

    /// <summary>
    /// For example, Walk([FireLasersLeft, LookingFacingLeft], WalkingRight, WalkingRightStride)
    /// yields the phases fire, look, head right, then the right stride.
    /// </summary>
    private static Animation<WalkingSpacePirateSegment> Walk(
        IReadOnlyList<WalkingSpacePirateSegment> before,
        WalkingSpacePirateSegment heading,
        WalkingSpacePirateSegment stride)
    {
        // An empty before list leaves only the heading phase in the prefix.
        List<AnimationPhase<WalkingSpacePirateSegment>> prefix = before.Select(Segments.Whole).ToList();
        prefix.Add(Segments.Whole(heading));
        // The stride is the only phase passed as the part the prefix leads into.
        return Animation<WalkingSpacePirateSegment>.LeadingInto(prefix, [Segments.Whole(stride)]);
    }

    private static AnimationBeat<EnemyFrameId, WalkingSpacePirateCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, WalkingSpacePirateCue>.Frame(frame, duration);

    /// <summary>
    /// Wraps a cue as an Event beat, which takes no duration argument, unlike Show.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, WalkingSpacePirateCue> Cue(WalkingSpacePirateCue cue) =>
        new AnimationBeat<EnemyFrameId, WalkingSpacePirateCue>.Event(cue);
}
