/*
 * Animation for a Cacatac spike. The constructor takes the starting animation for the given
 * direction from the shared table and uses the common cue runners. Segments points at the same
 * shared per-direction segments.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Cacatac;

internal sealed partial class CacatacProjectileAnimation : EnemyProjectileFrameAnimation<CacatacSpikeDirection, EnemyProjectileCommonCue>
{
    public CacatacProjectileAnimation(CacatacSpikeDirection direction): base(direction, CacatacProjectileAnimations.StartingAt[direction], EnemyProjectileCueRunners.Common<CacatacSpikeDirection>()) { }

    private protected override IUnpausedAnimationPlay<CacatacSpikeDirection, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments => CacatacProjectileAnimations.Segments;
}
