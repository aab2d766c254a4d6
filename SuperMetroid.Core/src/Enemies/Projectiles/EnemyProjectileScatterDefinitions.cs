/*
 * Holds two shared random chances, built once when the class is first used, each drawn from a
 * different sample source.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal static partial class EnemyProjectileScatterDefinitions
{
    /// <summary>
    /// Samples range part 2 of the random value instead of a dedicated roll.
    /// </summary>
    internal static readonly RandomChance XOffsetTurnsLeft =
        RandomChance.Highest(1, RandomSampleField.RangePart(2));

    /// <summary>
    /// Unlike the X chance, this samples the dedicated ScatterYSide roll rather than a range part.
    /// </summary>
    internal static readonly RandomChance YOffsetTurnsUp =
        RandomChance.Highest(1, EnemyRandomRolls.ScatterYSide);
}
