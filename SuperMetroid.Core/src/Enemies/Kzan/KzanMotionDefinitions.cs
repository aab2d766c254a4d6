/*
 * Fixed tuning values for Kzan motion: the bottom's offset under the top, the standing bias for
 * Samus, the rise delay, the half-pixel rise step, the fall acceleration and the top falling
 * speed.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Kzan;

internal static partial class KzanMotionDefinitions
{
    internal const int BottomBelowTop = 12;
    internal const int SamusStandingBias = 5;
    internal const int RiseWait = 64;
    internal static SignedSixteenSixteen RisingStep { get; } =
        SignedSixteenSixteen.FromPixelFraction(-1, 2);
    internal static SignedSixteenSixteen FallAcceleration { get; } =
        SignedSixteenSixteen.FromPixelFraction(1, 16);
    internal static SignedSixteenSixteen FastestFall { get; } = SignedSixteenSixteen.FromWholePixels(
        4
    );
}
