/*
 * Animates a Spore Spawn ceiling projectile, starting at the given segment and sending its cues to
 * the owner through a cue runner.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

sealed partial class SporeSpawnCeilingAnimation : EnemyProjectileFrameAnimation<SporeSpawnCeilingSegment, SporeSpawnCeilingCue>,
    IStateGraphNode
{
    public SporeSpawnCeilingAnimation(
        IEnemyProjectileCues<SporeSpawnCeilingCue> owner,
        SporeSpawnCeilingSegment segment)
        : base(segment, SporeSpawnProjectileAnimations.StartingWith(segment), EnemyProjectileCueRunner<SporeSpawnCeilingSegment, SporeSpawnCeilingCue>.By(owner))
    {
    }

    /// <summary>
    /// Gives the base class the ceiling segment table to play, taken from the same animation set as
    /// the constructor's starting sequence.
    /// </summary>
    private protected override IUnpausedAnimationPlay<SporeSpawnCeilingSegment, EnemyProjectileFrameId, SporeSpawnCeilingCue> Segments
        => SporeSpawnProjectileAnimations.CeilingSegments;
}
