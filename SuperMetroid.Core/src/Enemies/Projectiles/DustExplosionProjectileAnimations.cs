/*
 * Defines the dust cloud and explosion animations used by enemy projectiles, and the shared
 * behavior that plays them. Each animation is a beat array of frames with hold durations that ends
 * in a Delete cue; the arrays are keyed by DustExplosionAnimation in Segments, and StartingAt
 * wraps each one as a single whole segment. Once and BigBursts build most arrays from Show and
 * Cue, while BigDustCloud lists its beats by hand. The behavior singleton runs a camera check as
 * its motion step, so a projectile can disappear either at its final cue or as soon as it leaves
 * the view.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal static partial class DustExplosionProjectileAnimations
{
    /// <summary>
    /// Every dust cloud and explosion plays its frames once and ends with a Delete cue, so it
    /// removes itself after its last frame.
    /// </summary>
    internal static UnpausedAnimationSegments<DustExplosionAnimation, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } = new(
        new Dictionary<DustExplosionAnimation, AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[]>
        {
            [DustExplosionAnimation.MotherBrainElbowChargeParticle] = Once(4,
                EnemyProjectileFrameId.MotherBrainRainbowChargeSparksSpread,
                EnemyProjectileFrameId.MotherBrainRainbowChargeSparksClosing),
            [DustExplosionAnimation.MotherBrainElbowChargeEnergy] = Once(4,
                EnemyProjectileFrameId.MotherBrainRainbowChargeStreaksNear,
                EnemyProjectileFrameId.MotherBrainRainbowChargeStreaksGathered,
                EnemyProjectileFrameId.MotherBrainRainbowChargeStreaksClosing),
            [DustExplosionAnimation.SmallExplosion] = Once(4,
                EnemyProjectileFrameId.NormalExplosionFirstBurst,
                EnemyProjectileFrameId.NormalExplosionSecondBurst),
            [DustExplosionAnimation.MotherBrainRainbowBeamExplosion] = BigBursts(),
            [DustExplosionAnimation.DudShotTinyExplosion] = Once(3,
                EnemyProjectileFrameId.NormalExplosionSecondBurst),
            [DustExplosionAnimation.SmallDustCloud] = Once(5,
                EnemyProjectileFrameId.YellowDustExplosion1,
                EnemyProjectileFrameId.YellowDustExplosion2,
                EnemyProjectileFrameId.YellowDustExplosion3),
            [DustExplosionAnimation.CorpseDustCloud] = Once(5,
                EnemyProjectileFrameId.OrangeDustExplosion,
                EnemyProjectileFrameId.YellowDustExplosion1,
                EnemyProjectileFrameId.YellowDustExplosion2,
                EnemyProjectileFrameId.YellowDustExplosion3),
            [DustExplosionAnimation.EyeDoorSmokePuff] = Once(6,
                EnemyProjectileFrameId.EyeDoorSweatSmokePuffLow,
                EnemyProjectileFrameId.EyeDoorSweatSmokePuffRising,
                EnemyProjectileFrameId.EyeDoorSweatSmokePuffScattering),
            [DustExplosionAnimation.Smoke] = Once(6,
                EnemyProjectileFrameId.MotherBrainBreathSmallPuff,
                EnemyProjectileFrameId.MotherBrainBreathSmallPuffGrowing,
                EnemyProjectileFrameId.MotherBrainBreathLargePuff),
            [DustExplosionAnimation.BigExplosion] = BigBursts(),
            [DustExplosionAnimation.RockParticles] = Once(4,
                EnemyProjectileFrameId.RockSmall1,
                EnemyProjectileFrameId.RockSmall2,
                EnemyProjectileFrameId.RockSmall1,
                EnemyProjectileFrameId.RockSmall2),
            [DustExplosionAnimation.ShortBigDustCloud] = Once(5,
                EnemyProjectileFrameId.OrangeDustExplosion,
                EnemyProjectileFrameId.YellowDustExplosion1,
                EnemyProjectileFrameId.YellowDustExplosion2,
                EnemyProjectileFrameId.YellowDustExplosion3),
            [DustExplosionAnimation.BigDustCloud] =
            [
                Show(EnemyProjectileFrameId.OrangeDustExplosion, 6),
                Show(EnemyProjectileFrameId.YellowDustExplosion1, 5),
                .. Enumerable.Repeat(new[]
                {
                    Show(EnemyProjectileFrameId.YellowDustExplosion2, 2),
                    Show(EnemyProjectileFrameId.YellowDustExplosion3, 2),
                    Show(EnemyProjectileFrameId.YellowDustExplosion1, 2)
                }, 3).SelectMany(beats => beats),
                Cue(Delete)
            ],
            [DustExplosionAnimation.LongDraygonBreathBubbles] = Once(8,
                EnemyProjectileFrameId.BotwoonBubbleBullet,
                EnemyProjectileFrameId.BotwoonBubbleBullet,
                EnemyProjectileFrameId.BotwoonBubbleBullet,
                EnemyProjectileFrameId.BotwoonBubbleBullet),
            [DustExplosionAnimation.Normal] = Once(4,
                EnemyProjectileFrameId.ExplosionInitial,
                EnemyProjectileFrameId.NormalExplosionFirstBurst,
                EnemyProjectileFrameId.NormalExplosionSecondBurst),
            [DustExplosionAnimation.DustCloud] = Once(5,
                EnemyProjectileFrameId.YellowDustExplosion1,
                EnemyProjectileFrameId.YellowDustExplosion2,
                EnemyProjectileFrameId.YellowDustExplosion3),
            [DustExplosionAnimation.BigExplosionFromAbove] = BigBursts(),
            [DustExplosionAnimation.HorizontalExplosion] = Once(4,
                EnemyProjectileFrameId.NormalExplosionFirstBurst,
                EnemyProjectileFrameId.NormalExplosionSecondBurst,
                EnemyProjectileFrameId.NormalExplosionFirstBurst),
            [DustExplosionAnimation.VerticalExplosion] = Once(4,
                EnemyProjectileFrameId.NormalExplosionFirstBurst,
                EnemyProjectileFrameId.NormalExplosionSecondBurst,
                EnemyProjectileFrameId.NormalExplosionFirstBurst),
            [DustExplosionAnimation.LargeCircleCentre] = BigBursts(),
            [DustExplosionAnimation.LargeCircleTopCentre] = BigBursts()
        });

    /// <summary>Each animation plays its one segment.</summary>
    internal static IdentityTable<DustExplosionAnimation, Animation<DustExplosionAnimation>> StartingAt { get; } =
        new(animation => new Animation<DustExplosionAnimation>([Segments.Whole(animation)], AnimationEnd.Holds));

    /// <summary>
    /// One shared Delete signal that closes every beat array, whether built by Once or spliced by
    /// hand into BigDustCloud. For example, Once(4, A, B) gives [Show(A, 4), Show(B, 4),
    /// Cue(Delete)], which is three beats and eight hold units before deletion. BigDustCloud has 2
    /// + 3×3 + 1 = 12 beats, held for 6 + 5 + 3×(2+2+2) = 29 units.
    /// </summary>
    private static EnemyProjectileCommonCue Delete { get; } = new EnemyProjectileCommonCue.Signal(EnemyProjectileCommonCueKind.Delete);

    /// <summary><paramref name="frames"/> at <paramref name="duration"/> each, then deletion.</summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[] Once(
        int duration, params EnemyProjectileFrameId[] frames) =>
        [.. frames.Select(frame => Show(frame, duration)), Cue(Delete)];

    /// <summary>The first flash of an explosion and two big bursts, then deletion.</summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused[] BigBursts() => Once(4,
        EnemyProjectileFrameId.ExplosionInitial,
        EnemyProjectileFrameId.BigExplosionFirstBurst,
        EnemyProjectileFrameId.BigExplosionSecondBurst,
        EnemyProjectileFrameId.BigExplosionFirstBurst,
        EnemyProjectileFrameId.BigExplosionSecondBurst);

    /// <summary>
    /// Builds a frame beat with its own hold length. When EnemyProjectileAnimation.Advance reaches
    /// this beat, the Show reaction starts a countdown from duration, so a duration of 4 keeps the
    /// frame up for four Advance calls. Repeated frames, as in RockParticles or
    /// LongDraygonBreathBubbles, are separate beats, and each one restarts its own hold.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Show(
        EnemyProjectileFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Frame(
            frame,
            duration);

    /// <summary>
    /// Wraps a cue as a beat that carries no frame and no duration of its own. Every array built
    /// here ends with one of these, carrying the Delete signal.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Cue(
        EnemyProjectileCommonCue cue) =>
        new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Event(cue);
}

internal sealed partial class DustExplosionProjectileBehavior : SingleMotionProjectileBehavior
{
    /// <summary>
    /// The constructor is private, so this is the only instance. It keeps no per-projectile state
    /// and reads the projectile and camera from each motion context, which lets every dust or
    /// explosion projectile share it.
    /// </summary>
    internal static DustExplosionProjectileBehavior Instance { get; } = new();

    /// <summary>
    /// The camera cull is passed as the motion step, so the explosion is checked against the view
    /// each time its motion runs.
    /// </summary>
    private DustExplosionProjectileBehavior()
        : base(CullDustExplosionOutsideCamera, SingleMotion.Moving)
    {
    }

    /// <summary>
    /// Adapter whose signature matches the motion-step delegate the base constructor takes. It only
    /// unpacks the projectile and camera from the context and forwards them.
    /// </summary>
    private static void CullDustExplosionOutsideCamera(EnemyProjectileMotionContext context)
    {
        CullDustExplosionOutsideCamera(context.Projectile, context.Camera);
    }

    /// <summary>
    /// Also callable directly with a projectile and camera, outside the motion step. The check uses
    /// only the whole-pixel part of the position, so any sub-pixel fraction has no effect on
    /// whether the projectile stays.
    /// </summary>
    internal static void CullDustExplosionOutsideCamera(
        EnemyProjectile projectile,
        Position16<RoomPixels> camera)
    {
        // Deletion here can happen before the Delete cue is reached, cutting the animation short.
        if (!EnemyView.ContainsBeforeFarEdges(projectile.Position.Whole, camera))
        {
            projectile.Delete();
        }
    }
}
