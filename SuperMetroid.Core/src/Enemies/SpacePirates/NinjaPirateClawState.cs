using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;

using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// One in-flight ninja ranged shot: straight throw until it slows to rest, then return home.
/// </summary>
internal sealed partial class NinjaPirateClawState(ReturningClawSpeed launchSpeed, HorizontalDirection thrown)
    : EnemyProjectileState(), IStateGraphNode
{
    internal HorizontalDirection Thrown { get; } = thrown;
    internal ReturningClawSpeed Speed { get; private set; } = launchSpeed;
    internal NinjaPirateClawFlight Flight { get; set; }

    /// <summary>
    /// Advances the claw one step and returns the signed pixel distance moved: positive while
    /// flying out (slowing down), negative while coming back (speeding up).
    /// </summary>
    internal int StepAlongThrow()
    {
        // Read before the speed changes, so the first step moves the full launch speed.
        int segment = Speed.WholePixels;

        if (Flight == NinjaPirateClawFlight.ComingBack)
        {
            Speed = Speed.SpedUpComingBack();
            return -segment;
        }

        Speed = Speed.SlowedFlyingOut();
        // The turn happens in the same step that reaches rest. That step still returns a positive
        // distance, and the return starts next step.
        if (Speed.IsAtRest)
            Flight = NinjaPirateClawFlight.ComingBack;

        return segment;
    }
}
/// <summary>Straight throw forward, bounded return home, or (facing left only) stationary until grabbed.</summary>
internal enum NinjaPirateClawFlight
{
    /// <summary>
    /// First member, so a new claw starts flying out unless Flight is set.
    /// </summary>
    FlyingOut,
    ComingBack,
    /// <summary>Facing screen-left windup: does not move until Samus touches it, then returns leftmost.</summary>
    FrozenUntilGrabbed,
}
