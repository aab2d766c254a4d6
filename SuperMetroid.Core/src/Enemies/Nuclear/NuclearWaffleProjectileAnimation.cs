/*
 * Drives a projectile's frames by giving the base class its segment, that segment's start
 * animation from the shared table, and the common cue runner.
 */
namespace SuperMetroid.Core.Enemies.Nuclear;

using SuperMetroid.Core.Enemies.Projectiles;

internal sealed partial class NuclearWaffleProjectileAnimation (NuclearWaffleProjectileSegment segment) : EnemyProjectileFrameAnimation<NuclearWaffleProjectileSegment, EnemyProjectileCommonCue> (segment, NuclearWaffleProjectileAnimations.StartingAt[segment], EnemyProjectileCueRunners.Common<NuclearWaffleProjectileSegment>())
{
    /// <summary>
    /// Every instance reads the same static segment table.
    /// </summary>
    private protected override Animation.IUnpausedAnimationPlay<NuclearWaffleProjectileSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments => NuclearWaffleProjectileAnimations.Segments;
}
