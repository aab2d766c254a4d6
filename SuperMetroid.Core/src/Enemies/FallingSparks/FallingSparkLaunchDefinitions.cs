/*
 * Holds the table that sets a falling spark's sideways drift. Each spawn rolls one of eight
 * entries in turn from the FallingSparkLaunch roll. Seven entries give fixed steps between -9/32
 * and +1/4 pixel per frame. The eighth, PastAuthored, has no authored step of its own.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FallingSparks;

public static partial class FallingSparkLaunchDefinitions
{
    internal static readonly WeightedRandomChoice<FallingSparkLaunch> Launch = WeightedRandomChoice<FallingSparkLaunch>.InTurn(
        EnemyRandomRolls.FallingSparkLaunch,
        [
            new FallingSparkLaunch.Authored(SignedSixteenSixteen.FromPixelFraction(-9, 32)),
            new FallingSparkLaunch.Authored(SignedSixteenSixteen.FromPixelFraction(-1, 4)),
            new FallingSparkLaunch.Authored(SignedSixteenSixteen.FromPixelFraction(-1, 8)),
            new FallingSparkLaunch.Authored(SignedSixteenSixteen.FromPixelFraction(-1, 256)),
            new FallingSparkLaunch.Authored(SignedSixteenSixteen.FromPixelFraction(1, 256)),
            new FallingSparkLaunch.Authored(SignedSixteenSixteen.FromPixelFraction(1, 8)),
            new FallingSparkLaunch.Authored(SignedSixteenSixteen.FromPixelFraction(1, 4)),
            FallingSparkLaunch.PastAuthored.Instance,
        ]);
}
