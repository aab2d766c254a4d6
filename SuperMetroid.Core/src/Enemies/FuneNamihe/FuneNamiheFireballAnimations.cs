/*
 * Defines the fireball's looping animation for each direction. Each direction has three frames,
 * each shown for a duration of 5. Segments holds the frame lists, StartingAt wraps each list as a
 * looping animation, and Show builds every beat.
 */
#pragma warning disable CS0101
#pragma warning disable CS0108 // hiding base member warning
#pragma warning disable CS8669
#pragma warning disable CA1050

namespace SuperMetroid.Core.Enemies.FuneNamihe;

using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

internal static partial class FuneNamiheFireballAnimations
{
    /// <summary>
    /// Both directions follow the same order (trailing, round, dissolving), so one full pass lasts
    /// 3 × 5 = 15 duration units before it repeats. Editing one direction's entries changes only
    /// that direction.
    /// </summary>
    internal static UnpausedAnimationSegments<FuneNamiheFireballSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } = new(new Dictionary<FuneNamiheFireballSegment, AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]>
    {
        [FuneNamiheFireballSegment.Left] = new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]
        {
            Show(EnemyProjectileFrameId.FuneNamiheFireballLeftTrailing, 5),
            Show(EnemyProjectileFrameId.FuneNamiheFireballLeftRound, 5),
            Show(EnemyProjectileFrameId.FuneNamiheFireballLeftDissolving, 5),
        },
        [FuneNamiheFireballSegment.Right] = new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]
        {
            Show(EnemyProjectileFrameId.FuneNamiheFireballRightTrailing, 5),
            Show(EnemyProjectileFrameId.FuneNamiheFireballRightRound, 5),
            Show(EnemyProjectileFrameId.FuneNamiheFireballRightDissolving, 5),
        },
    });

    /// <summary>
    /// Each direction loops only its own whole segment, so a Left lookup never plays Right frames.
    /// Segments must already exist here, which holds because static initializers run in textual
    /// order.
    /// </summary>
    internal static IReadOnlyDictionary<FuneNamiheFireballSegment, Animation<FuneNamiheFireballSegment>> StartingAt { get; } = new Dictionary<FuneNamiheFireballSegment, Animation<FuneNamiheFireballSegment>>
    {
        [FuneNamiheFireballSegment.Left] = Animation<FuneNamiheFireballSegment>.Looping([Segments.Whole(FuneNamiheFireballSegment.Left)]),
        [FuneNamiheFireballSegment.Right] = Animation<FuneNamiheFireballSegment>.Looping([Segments.Whole(FuneNamiheFireballSegment.Right)]),
    };

    /// <summary>
    /// Wraps a frame id and its duration as a plain Frame beat, typed as Unpaused.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Frame(frame, duration);
}
