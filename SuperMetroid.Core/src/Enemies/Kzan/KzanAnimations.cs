/*
 * Builds the Kzan animation tables: an Idle segment made of one held spiked-block frame, and a map
 * from each segment to an animation that plays that whole segment and then holds on its end.
 * StartingWith looks that animation up by segment.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Kzan;

internal static partial class KzanAnimations {
    internal static AnimationSegments<KzanSegment, EnemyFrameId, NoAnimationCue> Segments { get; } = new(
        new Dictionary<KzanSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]> {
            [KzanSegment.Idle] = [Hold(EnemyFrameId.KzanSpikedBlock)],
        });

    /// <summary>
    /// Declared after Segments because it reads Segments, and static initializers within one file
    /// run in textual order.
    /// </summary>
    internal static Dictionary<KzanSegment, Animation<KzanSegment>> StartingAt { get; } = new() {
        [KzanSegment.Idle] = new([Segments.Whole(KzanSegment.Idle)], AnimationEnd.Holds),
    };

    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Hold(EnemyFrameId frame) {
        return new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame);
    }

    /// <summary>
    /// Indexes StartingAt directly, so any segment without an entry, which is every segment but
    /// Idle, throws KeyNotFoundException.
    /// </summary>
    internal static Animation<KzanSegment> StartingWith(KzanSegment segment) {
        return StartingAt[segment];
    }
}
