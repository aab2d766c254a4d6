/*
 * Steers Ridley's flight velocity toward a target point, one axis at a time. The divisor is first
 * passed through RidleyInertia. The offset from the target is then split into X and Y. On each
 * axis, the velocity gets a step that grows with distance, plus extra push when it is not yet
 * heading toward the target, and is then clamped to the velocity limits.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;
using System;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class NorfairRidleyMovement
{
    internal static void MoveNorfairRidleyToward(
        RoomEnemyPlace place,
        RidleyFlightState flight,
        Position16<RoomPixels> target,
        int divisor,
        SignedEightEight reversalBoost = default)
    {
        divisor = RidleyInertia.Divisor(divisor);
        Position16<RoomPixels> here = place.Position.Whole;
        // The offset is here minus target, so a positive value means the target is at a lower
        // coordinate and velocity must be lowered.
        Offset16<RoomPixels> distance = here - target;
        flight.Velocity = new(
            AccelerateNorfairRidleyAxis(new(flight.Velocity.X, here.X, target.X), distance.X, divisor, reversalBoost),
            AccelerateNorfairRidleyAxis(new(flight.Velocity.Y, here.Y, target.Y), distance.Y, divisor, reversalBoost));
    }

    private static SignedEightEight AccelerateNorfairRidleyAxis(
        SeekingVelocityRun run,
        int distance,
        int divisor,
        SignedEightEight reversalBoost)
    {
        SignedEightEight velocity = run.Velocity;
        // At zero distance the current velocity is returned as is, so no step and no clamp are
        // applied.
        if (distance == 0)
        {
            return velocity;
        }

        // Integer division scales the step by distance: distance -40 with divisor 8 gives 5, and
        // any distance shorter than the divisor still gives 1.
        SignedEightEight step = SeekingVelocityRun.StepFor(Math.Max(1, Math.Abs(distance) / divisor));
        if (distance > 0)
        {
            // When the velocity is zero or positive, it still moves away from the target, so the
            // reversal boost, the reversal acceleration and one extra step are applied before the
            // normal step.
            if (!velocity.IsNegative)
            {
                run.StartFresh();
                run.Lower(reversalBoost);
                run.StartFresh();
                run.Lower(RidleyInertiaDefinitions.ReversalAcceleration);
                run.Lower(step);
            }

            run.Lower(step);
            SignedEightEight result = run.Velocity;
            // This is the floor on negative speed.
            return result < RidleyInertiaDefinitions.MinimumVelocity ? RidleyInertiaDefinitions.MinimumVelocity : result;
        }

        // This mirrors the branch above for a target at a higher coordinate.
        if (velocity.IsNegative)
        {
            run.StartFresh();
            run.Raise(reversalBoost);
            run.StartFresh();
            run.Raise(RidleyInertiaDefinitions.ReversalAcceleration);
            run.Raise(step);
        }

        run.Raise(step);
        SignedEightEight speed = run.Velocity;
        // This is the cap on positive speed.
        return speed >= RidleyInertiaDefinitions.MaximumVelocity ? RidleyInertiaDefinitions.MaximumVelocity : speed;
    }
}
