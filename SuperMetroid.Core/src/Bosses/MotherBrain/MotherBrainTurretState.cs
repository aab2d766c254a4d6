/*
 * Holds one turret's state during the Mother Brain fight: its fixed definition, a current
 * direction that starts from the definition's initial direction, a counterclockwise turning sense,
 * and two countdowns for rotation and firing.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainTurretState : MotherBrainProjectileState
{
    public MotherBrainTurretState(
        MotherBrainEnemyState motherBrain,
        MotherBrainTurretDefinition turret)
        : base(motherBrain)
    {
        Turret = turret;
        Direction = turret.InitialDirection;
        Turning = RotationDirection.Counterclockwise;
        // Each turret gets its own countdowns, so separate turrets' waits run independently.
        RotationWait = new BossCountdown();
        FiringWait = new BossCountdown();
    }

    internal MotherBrainTurretDefinition Turret { get; }
    internal MotherBrainTurretDirection Direction { get; set; }
    internal RotationDirection Turning { get; set; }
    internal BossCountdown RotationWait { get; }
    internal BossCountdown FiringWait { get; }
}
