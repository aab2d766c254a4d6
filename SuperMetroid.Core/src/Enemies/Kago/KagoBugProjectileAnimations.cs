/*
 * Builds the beat tables for the Kago bug projectile's segments and the animation each segment
 * starts with. Segments maps each segment to a list of beats: frames shown for a duration, frames
 * held with no end, and cue events placed between them. StartingAt wraps each whole segment into
 * an animation. Only Landed loops; every other segment holds at its end. Show, Hold and Cue keep
 * the table entries short.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Kago;

internal static partial class KagoBugProjectileAnimations
{
    /// <summary>
    /// This is the largest short value, 32767. It makes the standing idle frame in Landed last as
    /// long as a 16-bit count allows before the loop replays the crouch.
    /// </summary>
    private const int LandedIdleDuration = short.MaxValue;

    /// <summary>
    /// Five flare frames used only by the Shot segment, which expands them through
    /// FlareBurst.Steady with 4.
    /// </summary>
    private static FlareBurst Burst { get; } = new(
        EnemyProjectileFrameId.KagoBugSpark,
        EnemyProjectileFrameId.KagoBugFlareBall,
        EnemyProjectileFrameId.KagoBugFlareRingCored,
        EnemyProjectileFrameId.KagoBugFlareRing,
        EnemyProjectileFrameId.KagoBugFlareRingFading);

    /// <summary>
    /// Beats run in list order. In Shot, SpawnDrop therefore fires before Delete. In JumpStart,
    /// StartJump comes only after 16 crouched and 5 standing frames, 21 in all.
    /// </summary>
    internal static UnpausedAnimationSegments<KagoBugProjectileSegment, EnemyProjectileFrameId, KagoBugProjectileCue> Segments { get; } =
        new(new Dictionary<KagoBugProjectileSegment, AnimationBeat<EnemyProjectileFrameId, KagoBugProjectileCue>.Unpaused[]>
    {
        [KagoBugProjectileSegment.Landed] =
        [
            // Landing crouch: 6 - 1 frames, then the idle cue.
            Show(EnemyProjectileFrameId.KagoBugCrouched, 5),
            Cue(new KagoBugProjectileCue(KagoBugProjectileCueKind.StartIdle)),
            Show(EnemyProjectileFrameId.KagoBugStanding, LandedIdleDuration)
        ],
        [KagoBugProjectileSegment.Falling] = [Hold(EnemyProjectileFrameId.KagoBugStanding)],
        [KagoBugProjectileSegment.JumpStart] =
        [
            // Jump prep: 17 - 1 = 16 crouched frames, then standing before the jump pose.
            Show(EnemyProjectileFrameId.KagoBugCrouched, 16),
            Show(EnemyProjectileFrameId.KagoBugStanding, 5),
            Cue(new KagoBugProjectileCue(KagoBugProjectileCueKind.StartJump)),
            Hold(EnemyProjectileFrameId.KagoBugLeaping)
        ],
        [KagoBugProjectileSegment.Shot] =
        [
            ..FlareBurst.Steady<KagoBugProjectileCue>(Burst, 4),
            Cue(new KagoBugProjectileCue(KagoBugProjectileCueKind.SpawnDrop)),
            Cue(new KagoBugProjectileCue(KagoBugProjectileCueKind.Delete))
        ],
        [KagoBugProjectileSegment.Waiting] = [Hold(EnemyProjectileFrameId.KagoBugCurledUp)]
    });

    /// <summary>
    /// This must stay below Segments in the file. Static initializers run in textual order, so
    /// Segments.Whole would otherwise run against an unset Segments.
    /// </summary>
    internal static IReadOnlyDictionary<KagoBugProjectileSegment, Animation<KagoBugProjectileSegment>> StartingAt { get; } =
        new Dictionary<KagoBugProjectileSegment, Animation<KagoBugProjectileSegment>>
        {
            [KagoBugProjectileSegment.Landed] =
                Animation<KagoBugProjectileSegment>.Looping([Segments.Whole(KagoBugProjectileSegment.Landed)]),
            [KagoBugProjectileSegment.Falling] =
                new([Segments.Whole(KagoBugProjectileSegment.Falling)], AnimationEnd.Holds),
            [KagoBugProjectileSegment.JumpStart] =
                new([Segments.Whole(KagoBugProjectileSegment.JumpStart)], AnimationEnd.Holds),
            [KagoBugProjectileSegment.Shot] =
                new([Segments.Whole(KagoBugProjectileSegment.Shot)], AnimationEnd.Holds),
            [KagoBugProjectileSegment.Waiting] =
                new([Segments.Whole(KagoBugProjectileSegment.Waiting)], AnimationEnd.Holds)
        };

    /// <summary>
    /// Frame that lasts the given duration before the next beat starts.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, KagoBugProjectileCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, KagoBugProjectileCue>.Frame(frame, duration);

    /// <summary>
    /// Frame with no duration, so the segment does not move past it by itself.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, KagoBugProjectileCue>.Unpaused Hold(EnemyProjectileFrameId frame) =>
        new AnimationBeat<EnemyProjectileFrameId, KagoBugProjectileCue>.HeldFrame(frame);

    /// <summary>
    /// Event beat that carries the cue in place of a frame.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, KagoBugProjectileCue>.Unpaused Cue(KagoBugProjectileCue cue) =>
        new AnimationBeat<EnemyProjectileFrameId, KagoBugProjectileCue>.Event(cue);
}
