using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal static partial class DustExplosionProjectileAnimations
{
    /// <summary>
    /// Exploding ends with a Delete cue instead of looping, so the explosion removes itself after
    /// its last frame. The frame durations sum to 6 + 5 + 10 × 2 = 31.
    /// </summary>
    internal static UnpausedAnimationSegments<DustExplosionAnimation, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments { get; } =
        new()
        {
            [DustExplosionAnimation.Exploding] =
            [
                Show(EnemyProjectileFrameId.OrangeDustExplosion, 6),
                Show(EnemyProjectileFrameId.YellowDustExplosion1, 5),
                Show(EnemyProjectileFrameId.YellowDustExplosion2, 2),
                Show(EnemyProjectileFrameId.YellowDustExplosion3, 2),
                Show(EnemyProjectileFrameId.YellowDustExplosion2, 2),
                Show(EnemyProjectileFrameId.YellowDustExplosion1, 2),
                Show(EnemyProjectileFrameId.YellowDustExplosion3, 2),
                Show(EnemyProjectileFrameId.YellowDustExplosion2, 2),
                Show(EnemyProjectileFrameId.YellowDustExplosion1, 2),
                Show(EnemyProjectileFrameId.YellowDustExplosion3, 2),
                Show(EnemyProjectileFrameId.YellowDustExplosion2, 2),
                Show(EnemyProjectileFrameId.YellowDustExplosion1, 2),
                Cue(EnemyProjectileCommonCue.Delete),
            ],
        };

    /// <summary>
    /// Builds each pose's starting animation from Segments, so every pose listed there can start.
    /// </summary>
    internal static IdentityTable<DustExplosionAnimation, Animation<DustExplosionAnimation>> StartingAt { get; } =
        new(pose => Animation.Start(pose, Segments));

    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Show(
        EnemyProjectileFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Frame(
            frame,
            duration);

    private static AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Unpaused Cue(
        EnemyProjectileCommonCue cue) =>
        new AnimationBeat<EnemyProjectileFrameId, EnemyProjectileCommonCue>.Event(cue);
}

internal sealed partial class DustExplosionProjectileBehavior : SingleMotionProjectileBehavior
{
    internal static DustExplosionProjectileBehavior Instance { get; } = new();

    /// <summary>
    /// The camera cull is passed as the motion step, so the explosion is checked against the view
    /// each time its motion runs.
    /// </summary>
    private DustExplosionProjectileBehavior()
        : base(CullDustExplosionOutsideCamera, SingleMotion.Moving)
    {
    }

    private static void CullDustExplosionOutsideCamera(EnemyProjectileMotionContext context)
    {
        CullDustExplosionOutsideCamera(context.Projectile, context.Camera);
    }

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
