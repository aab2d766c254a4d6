using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Shaktool's death deletes a count of listed enemies.
/// </summary>
public static partial class ShaktoolDeathDeletesFirstListed
{
    /// <summary>
    /// The first <paramref name="segmentCount"/> listed enemies, which delete together.
    /// SuperMetroid/compatibility/shaktool-death-shared.asm:5-21 (Death)
    /// </summary>
    public static IReadOnlyList<TEnemy> Deleted<TEnemy>(
        IReadOnlyList<TEnemy> listedEnemies,
        int segmentCount)
    {
        Ensure.NotNull(listedEnemies);
        // segmentCount must be from 1 to Count, so an empty list always throws and at least one
        // enemy is always returned.
        Ensure.BetweenInclusive(1, listedEnemies.Count, segmentCount);
        // The spread builds a new list, so later changes to the source do not alter the result.
        return [.. listedEnemies.Take(segmentCount)];
    }

    /// <summary>
    /// A leading saw deletes its own chain. SuperMetroid/compatibility/shaktool-death-shared.asm:7-12 (Death)
    /// </summary>
    public static bool DeletesOwnChain<TEnemy>(IReadOnlyList<TEnemy> listedEnemies, TEnemy leadingSaw)
        where TEnemy : class
    {
        Ensure.NotNull(listedEnemies);
        Ensure.NotNull(leadingSaw);
        // Matches by reference only, so an equal but distinct enemy gives false. An empty list
        // also gives false rather than throwing.
        return listedEnemies.Count > 0 && ReferenceEquals(listedEnemies[0], leadingSaw);
    }
}
