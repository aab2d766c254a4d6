/*
 * Fixed tuning for the Norfair lava jumper in 8.8 fixed point: a gravity of 7/32 pixel, a speed at
 * which its animation switches, and four launch speeds.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.LavaJumpers;

internal static partial class NorfairLavaJumpDefinitions
{
    internal static SignedEightEight Gravity { get; } = SignedEightEight.FromPixelFraction(7, 32);

    internal static SignedEightEight AnimationSwitchVelocity { get; } = -SignedEightEight.FromPixels(4);

    /// <summary>
    /// The launch speeds are picked by the NorfairLavaJumpLaunch roll through InTurn; for example,
    /// 2049/256 is about 8.004 pixels, and 897/128 is about 7.008.
    /// </summary>
    internal static readonly WeightedRandomChoice<SignedEightEight> Launch = WeightedRandomChoice<SignedEightEight>.InTurn(
        EnemyRandomRolls.NorfairLavaJumpLaunch,
        [
            -SignedEightEight.FromPixelFraction(2049, 256),
            -SignedEightEight.FromPixelFraction(897, 128),
            -SignedEightEight.FromPixelFraction(1601, 256),
            -SignedEightEight.FromPixelFraction(1281, 256),
        ]);
}
