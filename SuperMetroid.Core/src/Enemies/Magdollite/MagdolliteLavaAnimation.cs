/*
 * Runs the lava projectile's frames for one segment, starting from that segment's entry in the
 * StartingAt table, with a cue runner built from the owner.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>
/// Plays one segment of the lava projectile's frames.
/// </summary>
[StateGraph]
internal sealed partial class MagdolliteLavaAnimation : EnemyProjectileFrameAnimation<MagdolliteLavaSegment, MagdolliteLavaCue>
{
    public MagdolliteLavaAnimation(IEnemyProjectileCues<MagdolliteLavaCue> owner, MagdolliteLavaSegment segment)
        : base(segment, MagdolliteLavaAnimations.StartingAt[segment],
            EnemyProjectileCueRunner<MagdolliteLavaSegment, MagdolliteLavaCue>.By(owner)) { }

    /// <summary>
    /// Every instance uses the same static segment table from MagdolliteLavaAnimations.
    /// </summary>
    private protected override IUnpausedAnimationPlay<MagdolliteLavaSegment, EnemyProjectileFrameId, MagdolliteLavaCue> Segments
        => MagdolliteLavaAnimations.Segments;
}
