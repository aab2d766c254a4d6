/*
 * Assigns a fixed int row to eight enemy projectile frame ids: the two small rock frames take 3
 * and the six yellow goop frames take 2.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Projectiles;

using System.Collections.Frozen;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

[StateGraph]
internal static partial class EnemyProjectilePaletteRowDefinitions
{
    const int KraidRocksRow = 3;
    const int DraygonGoopRow = 2;

    /// <summary>
    /// A plain Dictionary, not frozen; an id with no entry has no row, so the indexer throws
    /// KeyNotFoundException for it and TryGetValue returns false.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyProjectileFrameId, int> Rows { get; } = new Dictionary<EnemyProjectileFrameId, int>
    {
        [EnemyProjectileFrameId.RockSmall1] = KraidRocksRow,
        [EnemyProjectileFrameId.RockSmall2] = KraidRocksRow,
        [EnemyProjectileFrameId.GoopYellowFalling] = DraygonGoopRow,
        [EnemyProjectileFrameId.GoopYellowSplatZero] = DraygonGoopRow,
        [EnemyProjectileFrameId.GoopYellowSplatOne] = DraygonGoopRow,
        [EnemyProjectileFrameId.GoopYellowSplatTwo] = DraygonGoopRow,
        [EnemyProjectileFrameId.GoopYellowSplatThree] = DraygonGoopRow,
        [EnemyProjectileFrameId.GoopYellowSplatFour] = DraygonGoopRow
    };
}
