/*
 * Gives each of the 9 SpikeReaction values a key string matching its member name and fixes their
 * order. The file also adds two boolean extension properties on SpikeReaction, which answer by
 * membership in the arrays of SpikeReactionDefinitions.
 */
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Rooms.LevelData;

internal static partial class SpikeReactionKeys
{
    internal static InstalledKeys<SpikeReaction> Installed { get; } = new(new Dictionary<SpikeReaction, string>
    {
        [SpikeReaction.HeavySpike] = "HeavySpike",
        [SpikeReaction.LightSpike] = "LightSpike",
        [SpikeReaction.DamagingSpikeAir] = "DamagingSpikeAir",
        [SpikeReaction.TurretSpike] = "TurretSpike",
        [SpikeReaction.Harmless] = "Harmless",
        [SpikeReaction.XrayRevealed] = "XrayRevealed",
        [SpikeReaction.EnemyBreakable] = "EnemyBreakable",
        [SpikeReaction.HarmlessLetsGrappleThrough] = "HarmlessLetsGrappleThrough",
        [SpikeReaction.EnemyBreakableLetsGrappleThrough] = "EnemyBreakableLetsGrappleThrough",
    });

    /// <summary>
    /// Same 9 members as Installed, in the same order, because Dictionary enumeration order is not
    /// guaranteed.
    /// </summary>
    internal static IReadOnlyList<SpikeReaction> ListedOrder { get; } =
    [
        SpikeReaction.HeavySpike,
        SpikeReaction.LightSpike,
        SpikeReaction.DamagingSpikeAir,
        SpikeReaction.TurretSpike,
        SpikeReaction.Harmless,
        SpikeReaction.XrayRevealed,
        SpikeReaction.EnemyBreakable,
        SpikeReaction.HarmlessLetsGrappleThrough,
        SpikeReaction.EnemyBreakableLetsGrappleThrough,
    ];

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SpikeReactionKeys));
}

public static partial class SpikeReactions
{
    /// <summary>
    /// Extension block: both properties read as instance properties on any SpikeReaction value.
    /// </summary>
    extension(SpikeReaction reaction)
    {
        // A linear Contains over a two-element array. For example, HarmlessLetsGrappleThrough
        // gives true, and HeavySpike gives false.
        public bool LetsGrappleBeamThrough => SpikeReactionDefinitions.LettingGrappleThrough.Contains(reaction);

        // EnemyBreakableLetsGrappleThrough is true here and for LetsGrappleBeamThrough as well.
        public bool BreaksUnderEnemies => SpikeReactionDefinitions.EnemyBreakable.Contains(reaction);
    }
}
