/*
 * Plays a Skree or Metaree debris particle: the constructor takes the segment's starting animation
 * from SkreeMetareeParticleAnimations.StartingAt and the common enemy-projectile cue runner, and
 * Segments points the base at the shared table.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Skree;

internal sealed partial class SkreeMetareeParticleAnimation
    : EnemyProjectileFrameAnimation<SkreeMetareeParticleSegment, EnemyProjectileCommonCue>,
        IStateGraphNode
{
    public SkreeMetareeParticleAnimation(SkreeMetareeParticleSegment segment)
        : base(
            segment,
            SkreeMetareeParticleAnimations.StartingAt[segment],
            EnemyProjectileCueRunners.Common<SkreeMetareeParticleSegment>())
    {
    }

    private protected override IUnpausedAnimationPlay<
        SkreeMetareeParticleSegment,
        EnemyProjectileFrameId,
        EnemyProjectileCommonCue> Segments => SkreeMetareeParticleAnimations.Segments;
}
