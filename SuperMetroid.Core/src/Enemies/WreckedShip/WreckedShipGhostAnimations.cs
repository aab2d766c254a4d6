/*
 * Defines the ghost's only animation. The Floating segment cycles through three wisp frames,
 * StartingAt wraps that whole segment in a looping animation, and StartingWith looks up that
 * animation by segment.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.WreckedShip;

internal static partial class WreckedShipGhostAnimations
{
    /// <summary>
    /// Each beat lasts 16, so one pass through Floating takes 48 before the loop starts again.
    /// </summary>
    internal static AnimationSegments<
        WreckedShipGhostSegment,
        EnemyFrameId,
        NoAnimationCue
    > Segments { get; } =
        new
        (
            new Dictionary<WreckedShipGhostSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
            {
                [WreckedShipGhostSegment.Floating] =
                [
                    Show(EnemyFrameId.WreckedShipGhostWispsAtRest, 16),
                    Show(EnemyFrameId.WreckedShipGhostWispsCurling, 16),
                    Show(EnemyFrameId.WreckedShipGhostWispsStretched, 16),
                ],
            }
        );

    /// <summary>
    /// Wraps a frame in a plain Frame beat; the NoAnimationCue type means no beat here carries a
    /// cue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(
        EnemyFrameId frame,
        int duration
    )
    {
        return new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
    }

    internal static Dictionary<
        WreckedShipGhostSegment,
        Animation<WreckedShipGhostSegment>
    > StartingAt { get; } =
        new()
        {
            [WreckedShipGhostSegment.Floating] =
                Animation<WreckedShipGhostSegment>.Looping(
                    [Segments.Whole(WreckedShipGhostSegment.Floating)]
                ),
        };

    internal static Animation<WreckedShipGhostSegment> StartingWith(
        WreckedShipGhostSegment segment
    )
    {
        // Indexing throws KeyNotFoundException for any segment without an entry, and only Floating
        // has one.
        return StartingAt[segment];
    }
}
