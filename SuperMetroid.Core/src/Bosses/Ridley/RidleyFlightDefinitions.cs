/*
 * Tuning constants for Ridley's flight: the per-update swoop speed step of one eighth pixel, a
 * liftoff rise of -11/8, and a swoop climb heading.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class RidleyFlightDefinitions
{
    internal static readonly SignedEightEight SwoopSpeedStep = SignedEightEight.FromPixelFraction(1, 8);
    internal static readonly SignedEightEight LiftoffRise = SignedEightEight.FromPixelFraction(-11, 8);
    internal static readonly RotationAngle SwoopClimbTarget = RotationAngle.FromSteps(120);
}
