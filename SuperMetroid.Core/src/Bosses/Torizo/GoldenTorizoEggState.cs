/*
 * Carries a golden Torizo egg's projectile state: the facing it was laid with, a settable current
 * facing that starts out equal to it, and a hatch countdown.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

internal sealed partial class GoldenTorizoEggState : EnemyProjectileState {
  public GoldenTorizoEggState(HorizontalDirection laidFacing) {
    this.LaidFacing = laidFacing;
    this.Facing = laidFacing;
    this.HatchTimer = HatchCountdown();
  }

  internal HorizontalDirection LaidFacing { get; }
  internal HorizontalDirection Facing { get; set; }
  internal BossCountdown HatchTimer { get; }

  /// <summary>
  /// Each call builds a new countdown, so every egg gets its own timer.
  /// </summary>
  private static BossCountdown HatchCountdown() {
    var countdown = new BossCountdown();
    countdown.LastFor(67);
    return countdown;
  }
}
