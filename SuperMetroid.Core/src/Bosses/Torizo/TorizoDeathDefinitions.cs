using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// The Torizos' incidental death defaults.
/// </summary>
internal static partial class TorizoDeathDefinitions
{
    internal const int GutDroolPieces = 6;
    internal const int LowHealthExplosions = 6;
    internal const int LowHealthExplosionFlash = 40;
    internal const int DeathExplosionFlash = 1;
    internal const int DeathDrops = 16;
    /// <summary>
    /// One shared instance serves every Torizo death. Its six values follow the order of the
    /// EnemyDropChances constructor.
    /// </summary>
    internal static readonly EnemyDropChances DeathDropChances =
        new(50, 50, 50, 0, 50, 55);
    /// <summary>
    /// Each arena's draws offset from its corner: the Bomb Torizo's from (64, 96) with the narrow
    /// horizontal scatter, the Golden Torizo's from (128, 288) with the wide one. Both share one
    /// vertical scatter.
    /// </summary>
    internal static readonly TorizoDropArena BombTorizoArena =
        new(new(64, 96),
            EnemyDropScatterDefinitions.NarrowArenaHorizontalScatter,
            EnemyDropScatterDefinitions.ArenaBandVerticalScatter);
    internal static readonly TorizoDropArena GoldenTorizoArena =
        new(new(128, 288),
            EnemyDropScatterDefinitions.WideArenaHorizontalScatter,
            EnemyDropScatterDefinitions.ArenaBandVerticalScatter);
}

/// <summary>
/// A Torizo drop arena: its room corner for its two drop-scatter random
/// draws. The Bomb Torizo uses the narrow arena; the Golden Torizo the wide one.
/// </summary>
/// <param name="Corner">The corner both draws offset their ranges from.</param>
/// <param name="HorizontalScatter">The horizontal scatter draw.</param>
/// <param name="VerticalScatter">The vertical scatter draw.</param>
internal readonly partial record struct TorizoDropArena(
    Position16<RoomPixels> Corner,
    RandomSampleField HorizontalScatter,
    RandomSampleField VerticalScatter) : IStateGraphNode;
