/*
 * Plays one Kago bug projectile segment: the constructor starts from that segment's animation in
 * StartingAt and sends cues to the owner through a cue runner. Segments supplies the beat table
 * that every segment shares.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Kago;

internal sealed partial class KagoBugProjectileAnimation
    : EnemyProjectileFrameAnimation<KagoBugProjectileSegment, KagoBugProjectileCue>
{
/// <summary>
/// A segment with no entry in StartingAt makes the dictionary lookup throw KeyNotFoundException.
/// </summary>
public KagoBugProjectileAnimation(
        IEnemyProjectileCues<KagoBugProjectileCue> owner,
        KagoBugProjectileSegment segment)
        : base(
            segment,
            KagoBugProjectileAnimations.StartingAt[segment],
            EnemyProjectileCueRunner<KagoBugProjectileSegment, KagoBugProjectileCue>.By(owner))
    {
    }

    private protected override IUnpausedAnimationPlay<KagoBugProjectileSegment, EnemyProjectileFrameId, KagoBugProjectileCue> Segments =>
        KagoBugProjectileAnimations.Segments;
}
