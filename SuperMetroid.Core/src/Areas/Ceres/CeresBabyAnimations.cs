/*
 * Builds the Ceres baby's animation from named segments of beats, each beat either a timed pose
 * frame made by Show or an event cue made by Cue. IdleSquish cues motion reaction and then plays a
 * four-pose squish cycle. ExpressiveLoop cries, recolors to each pose's shade just before showing
 * it, then returns to the resting shade. StartingAt builds, for each segment, a loop that
 * alternates two squish plays with one expressive loop, and StartingWith looks that loop up.
 */
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresBabyAnimations
{
    internal static AnimationSegments<
        CeresBabySegment, CeresBabyPose, CeresBabyCue
    > Segments { get; } = new(new Dictionary<
        CeresBabySegment,
        AnimationBeat<CeresBabyPose, CeresBabyCue>[]
    >
    {
        [CeresBabySegment.IdleSquish] =
        [
            Cue(new CeresBabyCue.ReactsToMotion()),
            .. SquishCycle,
        ],
        [CeresBabySegment.ExpressiveLoop] =
        [
            Cue(new CeresBabyCue.Cries()),
            .. ExpressivePoses.SelectMany(pose =>
                new AnimationBeat<CeresBabyPose, CeresBabyCue>[]
                {
                    Cue(new CeresBabyCue.UpdateColors(Shade(pose.Pose))),
                    Show(pose.Pose, pose.Duration),
                }),
            Cue(new CeresBabyCue.UpdateColors(
                CeresBabyShade.Resting
            )),
            Cue(new CeresBabyCue.ReactsToMotion()),
        ],
    });

    /// <summary>
    /// Each of the four frames lasts 10, so one cycle totals 40; played IdleSquishPlays times, that
    /// gives 80 per idle pass.
    /// </summary>
    private static AnimationBeat<CeresBabyPose, CeresBabyCue>[] SquishCycle =>
    [
        Show(CeresBabyPose.Horizontal, 10),
        Show(CeresBabyPose.Round, 10),
        Show(CeresBabyPose.Vertical, 10),
        Show(CeresBabyPose.Round, 10),
    ];

    private const int IdleSquishPlays = 2;

    /// <summary>
    /// Durations fall from 6 to 2 and then rise to 9, totalling 62. Each hold adds a color cue and
    /// a frame, so ExpressiveLoop holds 27 beats.
    /// </summary>
    private static CeresBabyPoseHold[] ExpressivePoses =>
    [
        new(CeresBabyPose.Horizontal, 6),
        new(CeresBabyPose.Round, 5),
        new(CeresBabyPose.Vertical, 4),
        new(CeresBabyPose.Round, 3),
        new(CeresBabyPose.Horizontal, 2),
        new(CeresBabyPose.Round, 3),
        new(CeresBabyPose.Vertical, 4),
        new(CeresBabyPose.Round, 5),
        new(CeresBabyPose.Horizontal, 6),
        new(CeresBabyPose.Round, 7),
        new(CeresBabyPose.Vertical, 8),
        new(CeresBabyPose.Round, 9),
    ];

    internal static Animation<CeresBabySegment> StartingWith(
        CeresBabySegment segment)
    {
        // The Dictionary indexer throws KeyNotFoundException for a segment missing from
        // StartingAt.
        return StartingAt[segment];
    }

    /// <summary>
    /// StartingAt must stay below Segments, because static initializers run in textual order and
    /// this one reads Segments.
    /// </summary>
    [StateGraphCatalog]
    internal static Dictionary<CeresBabySegment, Animation<CeresBabySegment>>
        StartingAt { get; } = new()
        {
            [CeresBabySegment.IdleSquish] = Animation<CeresBabySegment>
                .Looping([
                    Segments.Repeated(CeresBabySegment.IdleSquish, IdleSquishPlays),
                    Segments.Whole(CeresBabySegment.ExpressiveLoop)]),
            [CeresBabySegment.ExpressiveLoop] = Animation<CeresBabySegment>
                .Looping([
                    Segments.Whole(CeresBabySegment.ExpressiveLoop),
                    Segments.Repeated(
                        CeresBabySegment.IdleSquish,
                        IdleSquishPlays)]),
        };

    /// <summary>
    /// Only the three defined poses map to a shade. Any other value throws.
    /// </summary>
    private static CeresBabyShade Shade(CeresBabyPose pose) => pose switch
    {
        CeresBabyPose.Horizontal => CeresBabyShade.HorizontalSquish,
        CeresBabyPose.Round => CeresBabyShade.Round,
        CeresBabyPose.Vertical => CeresBabyShade.VerticalSquish,
#pragma warning disable CA1065
        _ => throw new ArgumentOutOfRangeException(
                nameof(pose),
                pose,
                "Undefined Ceres Baby pose.")
#pragma warning restore CA1065
    };

    private static AnimationBeat<CeresBabyPose, CeresBabyCue> Show(
        CeresBabyPose pose,
        int duration)
    {
        return new AnimationBeat<CeresBabyPose, CeresBabyCue>.Frame(
            pose,
            duration);
    }

    private static AnimationBeat<CeresBabyPose, CeresBabyCue> Cue(
        CeresBabyCue cue)
    {
        return new AnimationBeat<CeresBabyPose, CeresBabyCue>.Event(cue);
    }

}
