/*
 * Frame animation for a dust explosion projectile that starts at the frame looked up for the given
 * animation and runs cues through the common projectile cue runner.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal sealed partial class DustExplosionProjectileAnimation: EnemyProjectileFrameAnimation<
  DustExplosionAnimation,
  EnemyProjectileCommonCue
>, IStateGraphNode {
  public DustExplosionProjectileAnimation(
    DustExplosionAnimation animation
  ): base(
    animation,
    DustExplosionProjectileAnimations.StartingAt[animation],
    EnemyProjectileCueRunners.Common<DustExplosionAnimation>()
  ) {
  }

  /// <summary>
  /// Every instance reads the same static segment table; the starting point varies with the
  /// animation passed in.
  /// </summary>
  private protected override IUnpausedAnimationPlay<DustExplosionAnimation, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments => DustExplosionProjectileAnimations.Segments;
}
