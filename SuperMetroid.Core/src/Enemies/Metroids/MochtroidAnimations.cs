/*
 * Declares the Mochtroid's two looping animations, free flight and attached. Each cycles through
 * wide, squeezing, squeezed and squeezing frames, and StartingWith hands back a prebuilt loop for
 * a segment.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>Declared animation patterns for the Mochtroid.</summary>
[StateGraphCatalog]
internal static partial class MochtroidAnimations
{
    /// <summary>
    /// The squeezing frame appears twice so each cycle eases back to wide. Free-flight beats last
    /// 14 each (56 per cycle) and attached beats last 5 (20 per cycle), so the latched pulse runs
    /// faster.
    /// </summary>
    internal static AnimationSegments<MochtroidSegment, EnemyFrameId, NoAnimationCue> Segments { get; } =
        new(new Dictionary<MochtroidSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
        [MochtroidSegment.FreeFlight] =
        [
            Show(EnemyFrameId.MochtroidFloatingWide, 14),
            Show(EnemyFrameId.MochtroidFloatingSqueezing, 14),
            Show(EnemyFrameId.MochtroidFloatingSqueezed, 14),
            Show(EnemyFrameId.MochtroidFloatingSqueezing, 14)
        ],
        [MochtroidSegment.Attached] =
        [
            Show(EnemyFrameId.MochtroidLatchedWide, 5),
            Show(EnemyFrameId.MochtroidLatchedSqueezing, 5),
            Show(EnemyFrameId.MochtroidLatchedSqueezed, 5),
            Show(EnemyFrameId.MochtroidLatchedSqueezing, 5)
        ]
        });

    /// <summary>
    /// Built from Segments, which must already be initialized; static property initializers run in
    /// textual order, so Segments has to stay declared above this.
    /// </summary>
    internal static Dictionary<MochtroidSegment, Animation<MochtroidSegment>> StartingAt { get; } =
        new()
        {
            [MochtroidSegment.FreeFlight] = Animation<MochtroidSegment>.Looping([Segments.Whole(
                MochtroidSegment.FreeFlight)]),
            [MochtroidSegment.Attached] = Animation<MochtroidSegment>.Looping([Segments.Whole(
                MochtroidSegment.Attached)])
        };

    /// <summary>
    /// Only FreeFlight and Attached have entries; any other segment makes the dictionary indexer
    /// throw KeyNotFoundException.
    /// </summary>
    internal static Animation<MochtroidSegment> StartingWith(MochtroidSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Wraps a frame and its duration as a plain frame beat that carries no cue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
}
