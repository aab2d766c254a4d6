/*
 * Stores mutable per-rock movement data on top of the common projectile state.
 */
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Polyp;

internal sealed partial class PolypRockState(QuadraticSpeedCurvePlace speedCurvePlace) : EnemyProjectileState {
    /// <summary>
    /// Left at the enum's default value until it is set.
    /// </summary>
    internal PolypRockMovement Phase { get; set; }
    /// <summary>
    /// Starts at the place passed to the constructor.
    /// </summary>
    internal QuadraticSpeedCurvePlace SpeedCurvePlace { get; set; } = speedCurvePlace;
}
