/*
 * Fixed numbers for Baby's flight: speeds for pushes and kicks, the latch's acceleration and top
 * speed, and four divisors from 1 to 16, where a smaller divisor means a bigger step toward a
 * target.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class BabyMetroidFlightDefinitions
{
    internal static readonly SignedEightEight OffScreenReversalKick = SignedEightEight.FromPixels(4);

    internal static readonly SignedEightEight ContactPushSpeed = SignedEightEight.FromPixelFraction(1, 4);

    internal static readonly SignedEightEight LatchAcceleration = SignedEightEight.FromPixels(2);

    internal static readonly SignedEightEight LatchMaximumSpeed = SignedEightEight.FromPixels(5);

    internal const int RushDivisor = 1;

    internal const int StareDownDivisor = 6;

    internal const int RemorseDivisor = 8;

    internal const int DriftDivisor = 16;
}
