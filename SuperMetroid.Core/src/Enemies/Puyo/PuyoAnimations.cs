/*
 * Defines the Puyo's animation data: the authored frame sequences for each segment, and a catalog
 * of playable animations keyed by the segment they begin with. The grounded segments cycle a
 * four-beat squash that loops forever. Each tilted segment shows a single held pose, and that pose
 * is kept when the animation ends. Callers ask StartingWith for a segment and get the matching
 * prebuilt Animation from StartingAt.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Puyo;

/// <summary>
/// Authored Puyo artwork segments and animation catalog.
/// </summary>
[StateGraph]
internal static partial class PuyoAnimations
{
    /// <summary>
    /// Grounded speeds differ only in beat length: Squash(5) gives a 20-update cycle, Squash(8) 32
    /// and Squash(10) 40, because each of the four beats uses the same duration.
    /// </summary>
    internal static AnimationSegments<
        PuyoSegment,
        EnemyFrameId,
        NoAnimationCue
    > Segments { get; } = new(
        new Dictionary<PuyoSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            [PuyoSegment.GroundedFast] = Squash(5),
            [PuyoSegment.GroundedMedium] = Squash(8),
            [PuyoSegment.GroundedSlow] = Squash(10),
            [PuyoSegment.TiltedFarRight] = [Hold(EnemyFrameId.PuyoAirborneClosing)],
            [PuyoSegment.TiltedRight] = [Hold(EnemyFrameId.PuyoAirborneHalfClosed)],
            [PuyoSegment.Upright] = [Hold(EnemyFrameId.PuyoAirborneSpread)],
            [PuyoSegment.TiltedLeft] = [Hold(EnemyFrameId.PuyoAirborneHalfOpen)],
            [PuyoSegment.TiltedFarLeft] = [Hold(EnemyFrameId.PuyoAirborneOpening)],
        }
    );

    /// <summary>
    /// Each entry plays exactly one whole segment. Grounded squashes are wrapped with Looping,
    /// while tilted poses use AnimationEnd.Holds, so their single frame stays shown instead of
    /// restarting.
    /// </summary>
    internal static Dictionary<
        PuyoSegment,
        Animation<PuyoSegment>
    > StartingAt { get; } =
        new()
        {
            [PuyoSegment.GroundedFast] = Animation<PuyoSegment>.Looping(
                [Segments.Whole(PuyoSegment.GroundedFast)]
            ),
            [PuyoSegment.GroundedMedium] = Animation<PuyoSegment>.Looping(
                [Segments.Whole(PuyoSegment.GroundedMedium)]
            ),
            [PuyoSegment.GroundedSlow] = Animation<PuyoSegment>.Looping(
                [Segments.Whole(PuyoSegment.GroundedSlow)]
            ),
            [PuyoSegment.TiltedFarRight] = new(
                [Segments.Whole(PuyoSegment.TiltedFarRight)],
                AnimationEnd.Holds
            ),
            [PuyoSegment.TiltedRight] = new(
                [Segments.Whole(PuyoSegment.TiltedRight)],
                AnimationEnd.Holds
            ),
            [PuyoSegment.Upright] = new(
                [Segments.Whole(PuyoSegment.Upright)],
                AnimationEnd.Holds
            ),
            [PuyoSegment.TiltedLeft] = new(
                [Segments.Whole(PuyoSegment.TiltedLeft)],
                AnimationEnd.Holds
            ),
            [PuyoSegment.TiltedFarLeft] = new(
                [Segments.Whole(PuyoSegment.TiltedFarLeft)],
                AnimationEnd.Holds
            ),
        };

    /// <summary>
    /// A plain dictionary lookup, so a segment without an entry in StartingAt throws
    /// KeyNotFoundException rather than falling back to a default.
    /// </summary>
    internal static Animation<PuyoSegment> StartingWith(PuyoSegment segment)
    {
        return StartingAt[segment];
    }

    private static AnimationBeat<
        EnemyFrameId,
        NoAnimationCue
    >[] Squash(int updates)
    {
        // Flattening appears twice so the cycle runs tall, flattening, flat, flattening, and then
        // loops straight back to tall without a jump.
        return [
            Show(EnemyFrameId.PuyoGroundedTall, updates),
            Show(EnemyFrameId.PuyoGroundedFlattening, updates),
            Show(EnemyFrameId.PuyoGroundedFlat, updates),
            Show(EnemyFrameId.PuyoGroundedFlattening, updates),
        ];
    }

    /// <summary>
    /// Builds a timed beat that shows the frame for the given number of updates.
    /// </summary>
    private static AnimationBeat<
        EnemyFrameId,
        NoAnimationCue
    > Show(EnemyFrameId frame, int duration)
    {
        return new AnimationBeat<
            EnemyFrameId,
            NoAnimationCue
        >.Frame(frame, duration);
    }

    // The pinned rebound and jumping poses remain until the movement table
    // changes the segment.
    private static AnimationBeat<
        EnemyFrameId,
        NoAnimationCue
    > Hold(EnemyFrameId frame)
    {
        // Unlike Show, the beat carries no duration.
        return new AnimationBeat<
            EnemyFrameId,
            NoAnimationCue
        >.HeldFrame(frame);
    }
}
