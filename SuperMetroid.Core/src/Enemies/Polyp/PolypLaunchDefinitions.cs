/*
 * Holds the tuning values for polyp launches: weighted choices for the cooldown and the rock's
 * horizontal speed, plus speed-curve places for the launch and the rock's fall.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Polyp;

internal static partial class PolypLaunchDefinitions {
    /// <summary>
    /// Eight cooldowns, evenly spaced 8 apart from 17 to 73, chosen through the PolypCooldown roll.
    /// </summary>
    internal static readonly WeightedRandomChoice<int> Cooldown = WeightedRandomChoice<int>.InTurn(
        EnemyRandomRolls.PolypCooldown,
        [17, 25, 33, 41, 49, 57, 65, 73]);

    /// <summary>
    /// Sixteen speeds: the first eight run from 3/8 to 13/16 pixel in sixteenth steps, and the last
    /// eight are the same values negated. This choice uses the PolypLaunchPlace roll, which
    /// PolypLaunches.LaunchPlace also reads.
    /// </summary>
    internal static readonly WeightedRandomChoice<SignedEightEight> XVelocity = WeightedRandomChoice<SignedEightEight>.InTurn(
        EnemyRandomRolls.PolypLaunchPlace,
        [
            SignedEightEight.FromPixelFraction(3, 8),
            SignedEightEight.FromPixelFraction(7, 16),
            SignedEightEight.FromPixelFraction(1, 2),
            SignedEightEight.FromPixelFraction(9, 16),
            SignedEightEight.FromPixelFraction(5, 8),
            SignedEightEight.FromPixelFraction(11, 16),
            SignedEightEight.FromPixelFraction(3, 4),
            SignedEightEight.FromPixelFraction(13, 16),
            -SignedEightEight.FromPixelFraction(3, 8),
            -SignedEightEight.FromPixelFraction(7, 16),
            -SignedEightEight.FromPixelFraction(1, 2),
            -SignedEightEight.FromPixelFraction(9, 16),
            -SignedEightEight.FromPixelFraction(5, 8),
            -SignedEightEight.FromPixelFraction(11, 16),
            -SignedEightEight.FromPixelFraction(3, 4),
            -SignedEightEight.FromPixelFraction(13, 16),
        ]);

    /// <summary>
    /// Also sets RockFastestFallPlace, so the rock's fastest fall place equals this reach in marks.
    /// </summary>
    internal const int LaunchReach = 64;

    /// <summary>
    /// Base place that PolypLaunches.LaunchPlace adds the rolled offset to.
    /// </summary>
    internal static QuadraticSpeedCurvePlace FirstLaunchPlace { get; } =
        QuadraticSpeedCurvePlace.FromMarks(28);

    /// <summary>
    /// Two marks per step along the speed curve.
    /// </summary>
    internal static QuadraticSpeedCurvePlace RockFallStep { get; } =
        QuadraticSpeedCurvePlace.FromMarks(2);

    /// <summary>
    /// Built from LaunchReach, so it is 64 marks.
    /// </summary>
    internal static QuadraticSpeedCurvePlace RockFastestFallPlace { get; } =
        QuadraticSpeedCurvePlace.FromMarks(LaunchReach);
}
