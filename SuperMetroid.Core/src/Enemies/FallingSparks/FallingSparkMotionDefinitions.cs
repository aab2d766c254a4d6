/*
 * Tuning numbers for a falling spark: where it spawns, how fast gravity adds speed, the
 * whole-pixel speed cap, and the drift scale, lift and upward bounce applied at floor impact.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FallingSparks;

internal static partial class FallingSparkMotionDefinitions
{
    internal const int SpawnBelowSource = 8;
    internal const int TerminalWholeSpeed = 4;
    internal const int ImpactDriftScale = 4;
    internal const int ImpactLift = 2;

    internal static SignedSixteenSixteen Gravity { get; } = SignedSixteenSixteen.FromPixelFraction(1, 4);
    internal static SignedSixteenSixteen ImpactBounce { get; } = -SignedSixteenSixteen.FromPixelFraction(1, 2);
}
