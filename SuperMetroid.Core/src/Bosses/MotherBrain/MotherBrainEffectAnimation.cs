/*
 * Plays one Mother Brain effect projectile. The base class receives the segment, that segment's
 * starting animation from StartingAt, and a cue runner built from the owner. A segment missing
 * from StartingAt makes the indexer throw.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainEffectAnimation(IEnemyProjectileCues<MotherBrainEffectCue> owner, MotherBrainEffectSegment segment)
    : EnemyProjectileFrameAnimation<MotherBrainEffectSegment, MotherBrainEffectCue>(
        segment,
        MotherBrainEffectAnimations.StartingAt[segment],
        EnemyProjectileCueRunner<MotherBrainEffectSegment, MotherBrainEffectCue>.By(owner)) {
    /// <summary>
    /// All instances share the one static table, so the frames and cues come from
    /// MotherBrainEffectAnimations rather than from per-instance state.
    /// </summary>
    private protected override IUnpausedAnimationPlay<MotherBrainEffectSegment, EnemyProjectileFrameId, MotherBrainEffectCue> Segments =>
        MotherBrainEffectAnimations.Segments;
}
