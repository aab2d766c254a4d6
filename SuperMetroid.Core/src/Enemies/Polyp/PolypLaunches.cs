/*
 * Picks where on the speed curve a polyp rock's launch starts from a random value.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Polyp;

internal static partial class PolypLaunches {
    /// <summary>
    /// Adds the rolled offset to the 28-mark base; if the roll gives 5, the place is 33 marks.
    /// </summary>
    internal static QuadraticSpeedCurvePlace LaunchPlace(int random) =>
        PolypLaunchDefinitions.FirstLaunchPlace +
        QuadraticSpeedCurvePlace.FromMarks(EnemyRandomRolls.PolypLaunchPlace.Of(random));
}
