/*
 * Builds the animation table for a Ki Hunter's acid-spit projectile, keyed by three segments:
 * Left, HitFloor and Right. Left and Right run the same beat pattern from Spat, each with its own
 * direction's frames. HitFloor brackets the splash frames between a StopMoving signal and a Delete
 * signal. StartingAt reads Segments, so it must stay declared after Segments in this file, because
 * static initializers run in textual order.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.KiHunters;

internal static partial class KiHunterAcidSpitAnimations
{
    /// <summary>
    /// Takes the six frames in the order they play. The spattering frame is shown twice, one beat
    /// each, with the Launch cue between them, so launch falls in the middle of that two-beat
    /// frame. The final Hold has no duration, so the sequence comes to rest on the ball frame.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, KiHunterAcidSpitCue>.Unpaused[] Spat(
        EnemyProjectileFrameId droplet,
        EnemyProjectileFrameId streak,
        EnemyProjectileFrameId blob,
        EnemyProjectileFrameId blobTrailing,
        EnemyProjectileFrameId blobSpattering,
        EnemyProjectileFrameId ball) =>
    [
        Show(droplet, 3), Show(streak, 3), Show(blob, 4), Show(blobTrailing, 3), Show(blobSpattering, 1),
        Cue(new KiHunterAcidSpitCue.Launch()),
        Show(blobSpattering, 1), Hold(ball),
    ];

    // The spit flies 3+3+4+3+1 beats, launches, shows 1 more beat and then holds the ball; on impact
    // the splash dissolves at 12+10+10+8+8 beats (mound, spreading, wide, flat, fading).
    internal static UnpausedAnimationSegments<KiHunterAcidSpitSegment, EnemyProjectileFrameId, KiHunterAcidSpitCue> Segments { get; } =
        new(new Dictionary<KiHunterAcidSpitSegment, AnimationBeat<EnemyProjectileFrameId, KiHunterAcidSpitCue>.Unpaused[]>
        {
            [KiHunterAcidSpitSegment.Left] = Spat(
                EnemyProjectileFrameId.KiHunterAcidSpitLeftDroplet, EnemyProjectileFrameId.KiHunterAcidSpitLeftStreak,
                EnemyProjectileFrameId.KiHunterAcidSpitLeftBlob, EnemyProjectileFrameId.KiHunterAcidSpitLeftBlobTrailing,
                EnemyProjectileFrameId.KiHunterAcidSpitLeftBlobSpattering, EnemyProjectileFrameId.KiHunterAcidSpitLeftBall),
            [KiHunterAcidSpitSegment.HitFloor] =
            [
                // The impact signal halts the projectile before the splash shows.
                Cue(new KiHunterAcidSpitCue.Signal(KiHunterAcidSpitCueKind.StopMoving)),
                Show(EnemyProjectileFrameId.KiHunterAcidSpitSplashMound, 12),
                Show(EnemyProjectileFrameId.KiHunterAcidSpitSplashSpreading, 10),
                Show(EnemyProjectileFrameId.KiHunterAcidSpitSplashWide, 10),
                Show(EnemyProjectileFrameId.KiHunterAcidSpitSplashFlat, 8),
                Show(EnemyProjectileFrameId.KiHunterAcidSpitSplashFading, 8),
                Cue(new KiHunterAcidSpitCue.Signal(KiHunterAcidSpitCueKind.Delete)),
            ],
            [KiHunterAcidSpitSegment.Right] = Spat(
                EnemyProjectileFrameId.KiHunterAcidSpitRightDroplet, EnemyProjectileFrameId.KiHunterAcidSpitRightStreak,
                EnemyProjectileFrameId.KiHunterAcidSpitRightBlob, EnemyProjectileFrameId.KiHunterAcidSpitRightBlobTrailing,
                EnemyProjectileFrameId.KiHunterAcidSpitRightBlobSpattering, EnemyProjectileFrameId.KiHunterAcidSpitRightBall),
        });

    /// <summary>
    /// Each key starts an animation made of only the whole segment with the same key, ending with
    /// AnimationEnd.Holds. A new segment must be added both here and in Segments before it can be
    /// started by key.
    /// </summary>
    internal static IReadOnlyDictionary<KiHunterAcidSpitSegment, Animation<KiHunterAcidSpitSegment>> StartingAt { get; } =
        new Dictionary<KiHunterAcidSpitSegment, Animation<KiHunterAcidSpitSegment>>
        {
            [KiHunterAcidSpitSegment.Left] = new([Segments.Whole(KiHunterAcidSpitSegment.Left)], AnimationEnd.Holds),
            [KiHunterAcidSpitSegment.HitFloor] = new([Segments.Whole(KiHunterAcidSpitSegment.HitFloor)], AnimationEnd.Holds),
            [KiHunterAcidSpitSegment.Right] = new([Segments.Whole(KiHunterAcidSpitSegment.Right)], AnimationEnd.Holds),
        };

    /// <summary>
    /// Makes a frame beat that lasts duration beats; the durations passed in this file range from 1
    /// to 12.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, KiHunterAcidSpitCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, KiHunterAcidSpitCue>.Frame(frame, duration);

    /// <summary>
    /// Makes a held-frame beat with no duration; Spat uses it only as its last beat.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, KiHunterAcidSpitCue>.Unpaused Hold(EnemyProjectileFrameId frame) =>
        new AnimationBeat<EnemyProjectileFrameId, KiHunterAcidSpitCue>.HeldFrame(frame);

    /// <summary>
    /// Wraps a cue record in an Event beat so that cues can sit between frame beats in the same
    /// array.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, KiHunterAcidSpitCue>.Unpaused Cue(KiHunterAcidSpitCue cue) =>
        new AnimationBeat<EnemyProjectileFrameId, KiHunterAcidSpitCue>.Event(cue);
}
