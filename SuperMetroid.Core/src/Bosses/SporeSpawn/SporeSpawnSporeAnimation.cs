/*
 * Frame animation for spore projectiles. The starting segment selects where playback begins in the
 * shared Spore Spawn projectile animation data, and cues raised while it plays are passed to the
 * owner's RunCue.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[StateGraph]
internal sealed partial class SporeSpawnSporeAnimation
    : EnemyProjectileFrameAnimation<SporeSpawnSporeSegment, SporeSpawnSporeCue>
{
    public SporeSpawnSporeAnimation(IEnemyProjectileCues<SporeSpawnSporeCue> owner, SporeSpawnSporeSegment segment)
        : base(
            segment,
            SporeSpawnProjectileAnimations.StartingWith(segment),
            EnemyProjectileCueRunner<SporeSpawnSporeSegment, SporeSpawnSporeCue>.By(owner))
    {
    }

    /// <summary>
    /// Playback reads segments from the spore segment table.
    /// </summary>
    private protected override IUnpausedAnimationPlay<SporeSpawnSporeSegment, EnemyProjectileFrameId, SporeSpawnSporeCue>
        Segments => SporeSpawnProjectileAnimations.SporeSegments;
}
