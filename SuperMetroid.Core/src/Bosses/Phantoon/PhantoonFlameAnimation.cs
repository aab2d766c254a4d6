/*
 * Drives one Phantoon flame projectile's frames and cues, starting from a chosen segment's
 * sequence and passing its cue beats to the owning projectile.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal sealed partial class PhantoonFlameAnimation : EnemyProjectileFrameAnimation<PhantoonFlameSegment, PhantoonFlameCue>
{
    /// <summary>
    /// The segment must have an entry in StartingAt, or the starting sequence lookup throws.
    /// </summary>
    public PhantoonFlameAnimation(IEnemyProjectileCues<PhantoonFlameCue> owner, PhantoonFlameSegment segment) : base(
        segment, PhantoonFlameAnimations.StartingWith(segment), EnemyProjectileCueRunner<PhantoonFlameSegment, PhantoonFlameCue>.By(owner))
    { }

    private protected override IUnpausedAnimationPlay<PhantoonFlameSegment, EnemyProjectileFrameId, PhantoonFlameCue> Segments => PhantoonFlameAnimations.Segments;
}
