/*
 * Animates one segment of a falling spark projectile. It starts at that segment's frame from
 * FallingSparkAnimations and handles cues with the common enemy projectile runners.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.FallingSparks;

using static EnemyProjectileCueRunners;

using Segment = FallingSparkSegment;

sealed partial class FallingSparkAnimation(Segment segment)
    : EnemyProjectileFrameAnimation<Segment, EnemyProjectileCommonCue>(
        segment, FallingSparkAnimations.StartingAt[segment],
        Common<Segment>())
{
    /// <summary>
    /// Frames play from the same FallingSparkAnimations segment table that supplies the starting
    /// frame.
    /// </summary>
    private protected override IUnpausedAnimationPlay<Segment, EnemyProjectileFrameId, EnemyProjectileCommonCue>
        Segments => FallingSparkAnimations.Segments;
}
