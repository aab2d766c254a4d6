/*
 * Plays a Crocomire projectile's frames on the shared EnemyProjectileFrameAnimation base, starting
 * from a chosen segment, and routes its cues back to the owner.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>The stream rendered between its emission and its edge impact.</summary>
sealed partial class CrocomireProjectileAnimation : EnemyProjectileFrameAnimation<
    CrocomireProjectileSegment,
    CrocomireProjectileCue>
{
    /// <summary>
    /// Gives the base the segment, the opening animation from
    /// CrocomireAnimations.ProjectileStartingWith, and a cue runner built for the owner.
    /// </summary>
    public CrocomireProjectileAnimation(
        IEnemyProjectileCues<CrocomireProjectileCue> owner,
        CrocomireProjectileSegment segment)
        : base(
            segment,
            CrocomireAnimations.ProjectileStartingWith(segment),
            EnemyProjectileCueRunner<CrocomireProjectileSegment, CrocomireProjectileCue>.By(owner))
    {
    }

    /// <summary>
    /// Every instance reads the same ProjectileSegments table.
    /// </summary>
    private protected override IUnpausedAnimationPlay<
        CrocomireProjectileSegment,
        EnemyProjectileFrameId,
        CrocomireProjectileCue> Segments => CrocomireAnimations.ProjectileSegments;
}
