/*
 * Animates a polyp rock from its segment's starting animation, running cues with the shared
 * projectile cue runner.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Polyp;

internal sealed partial class PolypRockAnimation(PolypRockSegment segment)
    : EnemyProjectileFrameAnimation<PolypRockSegment, EnemyProjectileCommonCue>(
        segment,
        PolypRockAnimations.StartingAt[segment],
        EnemyProjectileCueRunners.Common<PolypRockSegment>()) {
    /// <summary>
    /// Returns the shared static segment table, so every rock instance reads the same beats.
    /// </summary>
    private protected override IUnpausedAnimationPlay<
        PolypRockSegment,
        EnemyProjectileFrameId,
        EnemyProjectileCommonCue
    > Segments => PolypRockAnimations.Segments;
}
