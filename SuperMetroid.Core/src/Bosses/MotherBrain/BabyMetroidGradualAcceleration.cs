/*
 * Works out a new velocity along one axis that eases toward a target. A horizontal call can also
 * apply an off-screen wrong-way kick, while a vertical call never does. Each call measures the
 * distance across the room edge, picks a direction from its sign, and then raises or lowers the
 * velocity through a SeekingVelocityRun. The distance also gives a step size through Step. The
 * result is capped at the axis's top speed in the direction of travel.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;
using System;

namespace SuperMetroid.Core.Bosses.MotherBrain;

// The gradual approach along one axis: a step toward the target scaled
// down by a divisor, restarting from a small reversal step whenever the
// velocity points the wrong way, and capped at the axis's maximum speed.
internal static partial class BabyMetroidGradualAcceleration
{
    private static readonly SignedEightEight ReversalStep = SignedEightEight.FromPixelFraction(1, 32);
    private static readonly SignedEightEight OffScreenRaiseExtra = SignedEightEight.FromPixelFraction(1, 256);
    private static readonly SignedEightEight MaxXSpeed = SignedEightEight.FromPixels(8);
    private static readonly SignedEightEight MaxYSpeed = SignedEightEight.FromPixels(5);

    /// <summary>
    /// The callback is checked for null here but is only called when the velocity points away from
    /// the target.
    /// </summary>
    public static SignedEightEight AccelerateHorizontally(int position, int target, SignedEightEight velocity, int divisor, SignedEightEight wrongWayOffScreenSpeed, Func<bool> isVaguelyOffScreen)
    {
        Ensure.NotNull(isVaguelyOffScreen);

        return Accelerate(position, target, velocity, divisor, MaxXSpeed, isVaguelyOffScreen,
            wrongWayOffScreenSpeed);
    }
    public static SignedEightEight AccelerateVertically(int position, int target, SignedEightEight velocity, int divisor)
    {
        // Passing NeverPushedOffScreen means the off-screen branch never runs vertically, so the
        // default wrong-way speed is never used.
        return Accelerate(position, target, velocity, divisor, MaxYSpeed, NeverPushedOffScreen, default);
    }

    private static SignedEightEight Accelerate(int position, int target, SignedEightEight velocity, int divisor, SignedEightEight maxSpeed, Func<bool> isVaguelyOffScreen, SignedEightEight wrongWayOffScreenSpeed)
    {
        SeekingVelocityRun run = new(velocity, position, target);
        int apart = DistanceAcrossRoomEdge.Apart(position, target);
        // With no distance left, the velocity is returned unchanged.
        if (apart == 0) return velocity;
        if (apart < 0)
        {
            SignedEightEight crossing = Step(-apart, divisor);
            // When the target lies on the raising side but the velocity is negative, the run
            // restarts from the reversal step plus one extra crossing step before the usual step.
            if (velocity.IsNegative)
            {
                if (isVaguelyOffScreen())
                {
                    run.StartFresh();
                    run.Raise(wrongWayOffScreenSpeed + OffScreenRaiseExtra);
                }
                run.StartFresh();
                run.Raise(ReversalStep);
                run.Raise(crossing);
            }
            run.Raise(crossing);
            // Only the upward side is capped here: with an 8 pixel limit horizontally, a raised
            // velocity of 9 comes back as 8.
            return SignedEightEight.Min(run.Velocity, maxSpeed);
        }
        SignedEightEight value = Step(apart, divisor);
        if (!velocity.IsNegative)
        {
            if (isVaguelyOffScreen())
            {
                run.StartFresh();
                run.Lower(wrongWayOffScreenSpeed);
            }
            run.StartFresh();
            run.Lower(ReversalStep);
            run.Lower(value);
        }
        run.Lower(value);
        // This mirrors the raising branch: the velocity is floored at minus the top speed, which
        // is 5 pixels vertically.
        return SignedEightEight.Max(run.Velocity, -maxSpeed);
    }

    // Vertically there's no off-screen wrong-way check at all.
    private static bool NeverPushedOffScreen() => false;

    private static SignedEightEight Step(int distance, int divisor)
    {
        // A divisor outside 1 to 16 throws before any step is made.
        if (divisor is < 1 or > 16) throw new ArgumentOutOfRangeException(nameof(divisor), "The divisor is 16 down to 1.");
        int shifted = distance / divisor;
        // Integer division can give zero, so the step is at least 1. For example, a distance of 40
        // with divisor 16 gives 2, and a distance of 10 with divisor 16 gives 0, which becomes 1.
        return SeekingVelocityRun.StepFor(shifted == 0 ? 1 : shifted);
    }
}
