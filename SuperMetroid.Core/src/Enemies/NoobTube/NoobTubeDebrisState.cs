/*
 * Holds the state of one debris piece: a fixed-point X built from a whole column, a hidden flag, a
 * flicker value, and a sway rotation that is set once and then turned by steps.
 */
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.NoobTube;

[StateGraph]
internal sealed partial class NoobTubeDebrisState : EnemyProjectileState
{
    public NoobTubeDebrisState(int column) => X = FixedCoordinate.FromWhole(column);

    public bool IsHidden { get; internal set; }

    internal NoobTubeShardFlicker Flicker { get; set; }

    internal FixedCoordinate X { get; set; }

    internal RotationAngle Sway { get; set; }

    internal TrigonometryAngle SwayAngle
    {
        get
        {
            var angle = Sway.ToTrigonometryAngle();

            // Angles in the first or third quarter are turned a further quarter turn, and all
            // other angles pass through unchanged.
            return angle.IsInFirstOrThirdQuarter
                ? angle.TurnedBy(TrigonometryAngle.QuarterTurn)
                : angle;
        }
    }

    internal void StartSway(RotationAngle start) => Sway = start;

    internal void AdvanceSway(int steps) => Sway = Sway.TurnedBySteps(steps);
}
