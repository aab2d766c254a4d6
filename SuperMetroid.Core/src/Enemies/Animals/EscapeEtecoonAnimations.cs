/*
 * Builds the animation data for the escaping etecoon: a table of named beat lists and the composed
 * animations that play them. Small helpers turn stride poses into timed frame beats, optionally
 * with a movement cue after each pose, and wrap cues as event beats. `Segments` holds each list
 * under its segment key. `StartingAt` then chains those lists by key, either looping one list or
 * running lead-in lists before a looped tail. Because `StartingAt` reads `Segments` while it
 * initializes, it must stay below `Segments` in this file, since static initializers run in
 * textual order.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

// The `EscapeEtecoon` animation table. `Segments` is everything playable directly;
// `StartingAt` hoists the combinations a pose sequencer asks to start at a named moment.
internal static partial class EscapeEtecoonAnimations
{
    // The thanking sequence is eight runs of the leftward stride, each pose moving
    // the ETECOON by three image pixels.
    private const int ThankingStepRuns = 8;
    /// <summary>
    /// Negative when passed to `SteppingStride`. A stride of n poses moves 3n pixels left per run,
    /// so the eight runs move 24n pixels in all.
    /// </summary>
    private const int ThankingStepPixels = 3;

    /// <summary>
    /// Cue-only segments hold a single event beat and no frames. Each pose is held for 5 updates on
    /// the leftward low-tide stride and 6 on the rightward one. Every other stride holds each pose
    /// for 3 updates. One `Stationary` cycle lasts 64 + 8 + 64 + 8 = 144 updates.
    /// </summary>
    internal static AnimationSegments<EscapeEtecoonSegment, EnemyFrameId, EscapeEtecoonCue> Segments { get; } =
        new(new Dictionary<EscapeEtecoonSegment, AnimationBeat<EnemyFrameId, EscapeEtecoonCue>[]>
        {
            [EscapeEtecoonSegment.RunningLeftLowTide] = [Cue(new EscapeEtecoonCue.LowTideRunStarts(HorizontalDirection.Left))],
            [EscapeEtecoonSegment.RunningLeftLowTideStride] = Stride(EtecoonStride.Left, updates: 5),
            [EscapeEtecoonSegment.RunningLeftHighTide] = Stride(EtecoonStride.Left, updates: 3),
            [EscapeEtecoonSegment.RunningRightLowTide] = [Cue(new EscapeEtecoonCue.LowTideRunStarts(HorizontalDirection.Right))],
            [EscapeEtecoonSegment.RunningRightLowTideStride] = Stride(EtecoonStride.Right, updates: 6),
            [EscapeEtecoonSegment.RunningRightHighTide] = Stride(EtecoonStride.Right, updates: 3),
            [EscapeEtecoonSegment.RunningForEscape] = [Cue(new EscapeEtecoonCue.Signal(EscapeEtecoonCueKind.Escapes))],
            [EscapeEtecoonSegment.RunningForEscapeStride] = Stride(EtecoonStride.Right, updates: 3),
            [EscapeEtecoonSegment.Stationary] =
                [.. LookingRightThenTurningLeft, Show(EnemyFrameId.EscapeEtecoonLookingLeft, 64), Show(EnemyFrameId.EscapeEtecoonTurningRight, 8)],
            [EscapeEtecoonSegment.ExpressGratitudeThenEscape] = [Cue(new EscapeEtecoonCue.Signal(EscapeEtecoonCueKind.ExpressesGratitude))],
            [EscapeEtecoonSegment.ThankingSteps] = SteppingStride(EtecoonStride.Left, updates: 8, step: -ThankingStepPixels),
            [EscapeEtecoonSegment.ThankingLook] = LookingRightThenTurningLeft,
        });

    /// <summary>
    /// As an expression-bodied property it builds a new array on every read. `Stationary` and
    /// `ThankingLook` therefore never share an instance.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, EscapeEtecoonCue>[] LookingRightThenTurningLeft =>
        [Show(EnemyFrameId.EscapeEtecoonLookingRight, 64), Show(EnemyFrameId.EscapeEtecoonTurningLeft, 8)];

    /// <summary>
    /// The indexer throws `KeyNotFoundException` for segments that are not keys of `StartingAt`.
    /// These include every stride-only segment, `ThankingSteps` and `ThankingLook`.
    /// </summary>
    internal static Animation<EscapeEtecoonSegment> StartingWith(EscapeEtecoonSegment segment) => StartingAt[segment];

    /// <summary>
    /// Produces one frame beat per pose, in pose order, each held for the same number of updates.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, EscapeEtecoonCue>[] Stride(EtecoonStride stride, int updates) =>
        stride.Poses.Select(pose => Show(pose, updates)).ToArray();

    /// <summary>
    /// Produces two beats per pose: the frame, then a `Move` cue carrying `step`. The move
    /// therefore fires only after the pose's full duration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, EscapeEtecoonCue>[] SteppingStride(EtecoonStride stride, int updates, int step) =>
        stride.Poses.SelectMany(pose => new AnimationBeat<EnemyFrameId, EscapeEtecoonCue>[]
        {
            Show(pose, updates),
            Cue(new EscapeEtecoonCue.Move(step)),
        }).ToArray();

    private static AnimationBeat<EnemyFrameId, EscapeEtecoonCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, EscapeEtecoonCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, EscapeEtecoonCue> Cue(EscapeEtecoonCue cue) =>
        new AnimationBeat<EnemyFrameId, EscapeEtecoonCue>.Event(cue);

    /// <summary>
    /// Low-tide runs and the escape run place their cue segment before their stride list. High-tide
    /// runs and `Stationary` just loop one segment. The gratitude chain plays the cue, eight step
    /// runs, the look and the escape cue, then ends in the escape stride.
    /// </summary>
    internal static Dictionary<EscapeEtecoonSegment, Animation<EscapeEtecoonSegment>> StartingAt { get; } = new()
    {
        [EscapeEtecoonSegment.RunningLeftLowTide] = Animation<EscapeEtecoonSegment>.LeadingInto(
            [Segments.Whole(EscapeEtecoonSegment.RunningLeftLowTide)],
            [Segments.Whole(EscapeEtecoonSegment.RunningLeftLowTideStride)]),
        [EscapeEtecoonSegment.RunningLeftHighTide] = Animation<EscapeEtecoonSegment>.Looping(
            [Segments.Whole(EscapeEtecoonSegment.RunningLeftHighTide)]),
        [EscapeEtecoonSegment.RunningRightLowTide] = Animation<EscapeEtecoonSegment>.LeadingInto(
            [Segments.Whole(EscapeEtecoonSegment.RunningRightLowTide)],
            [Segments.Whole(EscapeEtecoonSegment.RunningRightLowTideStride)]),
        [EscapeEtecoonSegment.RunningRightHighTide] = Animation<EscapeEtecoonSegment>.Looping(
            [Segments.Whole(EscapeEtecoonSegment.RunningRightHighTide)]),
        [EscapeEtecoonSegment.RunningForEscape] = Animation<EscapeEtecoonSegment>.LeadingInto(
            [Segments.Whole(EscapeEtecoonSegment.RunningForEscape)],
            [Segments.Whole(EscapeEtecoonSegment.RunningForEscapeStride)]),
        [EscapeEtecoonSegment.Stationary] = Animation<EscapeEtecoonSegment>.Looping(
            [Segments.Whole(EscapeEtecoonSegment.Stationary)]),
        [EscapeEtecoonSegment.ExpressGratitudeThenEscape] = Animation<EscapeEtecoonSegment>.LeadingInto(
            [
                Segments.Whole(EscapeEtecoonSegment.ExpressGratitudeThenEscape),
                Segments.Repeated(EscapeEtecoonSegment.ThankingSteps, ThankingStepRuns),
                Segments.Whole(EscapeEtecoonSegment.ThankingLook),
                Segments.Whole(EscapeEtecoonSegment.RunningForEscape),
            ],
            [Segments.Whole(EscapeEtecoonSegment.RunningForEscapeStride)]),
    };
}
