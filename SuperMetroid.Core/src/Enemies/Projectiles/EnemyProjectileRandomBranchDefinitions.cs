/*
 * Holds the RandomChance for RandomAnimationChange, built once when the class first initializes.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal static partial class EnemyProjectileRandomBranchDefinitions
{
    internal static readonly RandomChance RandomAnimationChange = RandomChance.Highest(
        values: 1,
        RandomSampleField.RangePart(4));
}
