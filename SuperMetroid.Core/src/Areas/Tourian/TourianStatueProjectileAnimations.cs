/*
 * Builds, once, the frame-and-cue script for each Tourian statue projectile segment, then wraps
 * the scripts as segments and as one-segment animations keyed by the same segment. A script mixes
 * timed frames, hidden waits, held frames and cue events. Cues are handed to the projectile's
 * RunCue as the animation reaches them: Delete, FollowReveal and MoveDown are handled there, and
 * the rest go to the projectile's release cues. Segments must be built before StartingAt, because
 * every animation takes its whole segment from Segments.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Areas.Tourian;

/// <summary>
/// The animation shared by the Tourian statue light's projectiles.
/// </summary>
internal static partial class TourianStatueProjectileAnimations
{
    /// <summary>
    /// The count given to DefinitionRun.Repeated for the SpawnParticle cue. The resulting run is
    /// spread into the EyeGlow script between its earthquake cue and its Delete cue.
    /// </summary>
    private const int ParticlesReleased = 4;

    /// <summary>Each projectile's frames, and the point at which each ends and the next begins.</summary>
    internal static HidingUnpausedAnimationSegments<TourianStatueProjectileSegment, EnemyProjectileFrameId, TourianStatueProjectileCue> Segments { get; }

    /// <summary>
    /// Each projectile's animation, made of its lone segment.
    /// </summary>
    internal static IReadOnlyDictionary<TourianStatueProjectileSegment, Animation<TourianStatueProjectileSegment>> StartingAt { get; }

    /// <summary>
    /// Makes a visible frame beat lasting the given duration. For example, Splash shows four frames
    /// of 8 each, so 32 units pass before its Delete cue.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, TourianStatueProjectileCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, TourianStatueProjectileCue>.Frame(frame, duration);

    /// <summary>
    /// Makes a beat that shows nothing for the given duration. Its return type differs from the
    /// other helpers, but it still fits the IUnpausedHidingAnimationBeat arrays below. EyeGlow uses
    /// it to wait 48 units, unseen, before its release cues.
    /// </summary>
    private static AnimationHiddenBeat<EnemyProjectileFrameId, TourianStatueProjectileCue> Hide(int duration) =>
        new(duration);

    /// <summary>
    /// Makes a held-frame beat, which takes no duration. It is placed last in the BaseDecoration,
    /// Ridley and Phantoon scripts, so those frames stay up.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, TourianStatueProjectileCue>.Unpaused Hold(EnemyProjectileFrameId frame) =>
        new AnimationBeat<EnemyProjectileFrameId, TourianStatueProjectileCue>.HeldFrame(frame);

    /// <summary>
    /// Makes an event beat that carries only a cue and has no duration.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, TourianStatueProjectileCue>.Unpaused Cue(TourianStatueProjectileCue cue) =>
        new AnimationBeat<EnemyProjectileFrameId, TourianStatueProjectileCue>.Event(cue);

    /// <summary>
    /// Runs once, before Segments or StartingAt is first read.
    /// </summary>
    static TourianStatueProjectileAnimations()
    {
        // Worked timings: EyeGlow's visible frames add up to 8+8+8+7+7+7+6+6+5 = 62 units, and
        // then 48 hidden units follow, so its cues come after 110 units. Particle raises SpawnTail
        // after 6 of its 12 units on each pass. Tail steps down 8, then 4, then 2 whole pixels, 14
        // in all, before Delete. BaseDecoration shows for 128 units, raises FollowReveal, and then
        // holds. A projectile that receives FollowReveal must override FollowReveal, or RunCue
        // throws.
        var defined = new Dictionary<TourianStatueProjectileSegment, IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TourianStatueProjectileCue>[]>
        {
            [TourianStatueProjectileSegment.Splash] = new IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TourianStatueProjectileCue>[]
            {
                Show(EnemyProjectileFrameId.TourianStatueSplashLow, 8),
                Show(EnemyProjectileFrameId.TourianStatueSplashRising, 8),
                Show(EnemyProjectileFrameId.TourianStatueSplashScattering, 8),
                Show(EnemyProjectileFrameId.TourianStatueSplashFading, 8),
                Cue(new TourianStatueProjectileCue.Signal(TourianStatueProjectileCueKind.Delete)),
            },
            [TourianStatueProjectileSegment.EyeGlow] =
            [
                Show(EnemyProjectileFrameId.TourianStatueEyeGlowRingFaint, 8),
                Show(EnemyProjectileFrameId.TourianStatueEyeGlowRing, 8),
                Show(EnemyProjectileFrameId.TourianStatueEyeGlowRingCrossed, 8),
                Show(EnemyProjectileFrameId.TourianStatueEyeGlowStreak, 7),
                Show(EnemyProjectileFrameId.TourianStatueEyeGlowCrossRinged, 7),
                Show(EnemyProjectileFrameId.TourianStatueEyeGlowSparkle, 7),
                Show(EnemyProjectileFrameId.TourianStatueEyeGlowSparkleSmall, 6),
                Show(EnemyProjectileFrameId.TourianStatueEyeGlowStreakSmall, 6),
                Show(EnemyProjectileFrameId.TourianStatueEyeGlowDot, 5),
                Hide(48),
                Cue(new TourianStatueProjectileCue.Signal(TourianStatueProjectileCueKind.PlayReleaseSound)),
                Cue(new TourianStatueProjectileCue.Signal(TourianStatueProjectileCueKind.Earthquake)),
                .. DefinitionRun.Repeated(
                    Cue(new TourianStatueProjectileCue.Signal(TourianStatueProjectileCueKind.SpawnParticle)),
                    ParticlesReleased),
                Cue(new TourianStatueProjectileCue.Signal(TourianStatueProjectileCueKind.Delete)),
            ],
            [TourianStatueProjectileSegment.Particle] =
            [
                Show(EnemyProjectileFrameId.TourianStatueParticleTurned0, 3),
                Show(EnemyProjectileFrameId.TourianStatueParticleTurned90, 3),
                Cue(new TourianStatueProjectileCue.Signal(TourianStatueProjectileCueKind.SpawnTail)),
                Show(EnemyProjectileFrameId.TourianStatueParticleTurned180, 3),
                Show(EnemyProjectileFrameId.TourianStatueParticleTurned270, 3),
            ],
            [TourianStatueProjectileSegment.Tail] =
            [
                Show(EnemyProjectileFrameId.TourianStatueTailBright, 4),
                Cue(new TourianStatueProjectileCue.MoveDown(8)),
                Show(EnemyProjectileFrameId.TourianStatueTailSparkles, 4),
                Cue(new TourianStatueProjectileCue.MoveDown(4)),
                Show(EnemyProjectileFrameId.TourianStatueTailDim, 4),
                Cue(new TourianStatueProjectileCue.MoveDown(2)),
                Show(EnemyProjectileFrameId.TourianStatueTailFaint, 4),
                Cue(new TourianStatueProjectileCue.Signal(TourianStatueProjectileCueKind.Delete)),
            ],
            [TourianStatueProjectileSegment.Soul] =
            [
                Show(EnemyProjectileFrameId.TourianStatueSoulMouthClosed, 8),
                Show(EnemyProjectileFrameId.TourianStatueSoulMouthOpen, 8),
            ],
            [TourianStatueProjectileSegment.BaseDecoration] =
            [
                Show(EnemyProjectileFrameId.TourianStatueBaseDecoration, 128),
                Cue(new TourianStatueProjectileCue.Signal(TourianStatueProjectileCueKind.FollowReveal)),
                Hold(EnemyProjectileFrameId.TourianStatueBaseDecoration),
            ],
            [TourianStatueProjectileSegment.Ridley] = [Hold(EnemyProjectileFrameId.TourianStatueRidley)],
            [TourianStatueProjectileSegment.Phantoon] = [Hold(EnemyProjectileFrameId.TourianStatuePhantoon)],
        };

        // Built from the scripts above. StartingAt depends on it through Whole, so this assignment
        // must stay first.
        Segments = new HidingUnpausedAnimationSegments<TourianStatueProjectileSegment, EnemyProjectileFrameId, TourianStatueProjectileCue>(defined);
        // Each segment plays only itself. Particle and Soul use Looping and repeat their scripts,
        // so they never reach an end. Every other segment ends with AnimationEnd.Holds, after any
        // Delete cue it raises.
        StartingAt = new Dictionary<TourianStatueProjectileSegment, Animation<TourianStatueProjectileSegment>>
        {
            [TourianStatueProjectileSegment.Splash] = new([Segments.Whole(TourianStatueProjectileSegment.Splash)], AnimationEnd.Holds),
            [TourianStatueProjectileSegment.EyeGlow] = new([Segments.Whole(TourianStatueProjectileSegment.EyeGlow)], AnimationEnd.Holds),
            [TourianStatueProjectileSegment.Particle] = Animation<TourianStatueProjectileSegment>.Looping([Segments.Whole(TourianStatueProjectileSegment.Particle)]),
            [TourianStatueProjectileSegment.Tail] = new([Segments.Whole(TourianStatueProjectileSegment.Tail)], AnimationEnd.Holds),
            [TourianStatueProjectileSegment.Soul] = Animation<TourianStatueProjectileSegment>.Looping([Segments.Whole(TourianStatueProjectileSegment.Soul)]),
            [TourianStatueProjectileSegment.BaseDecoration] = new([Segments.Whole(TourianStatueProjectileSegment.BaseDecoration)], AnimationEnd.Holds),
            [TourianStatueProjectileSegment.Ridley] = new([Segments.Whole(TourianStatueProjectileSegment.Ridley)], AnimationEnd.Holds),
            [TourianStatueProjectileSegment.Phantoon] = new([Segments.Whole(TourianStatueProjectileSegment.Phantoon)], AnimationEnd.Holds),
        };
    }
}
