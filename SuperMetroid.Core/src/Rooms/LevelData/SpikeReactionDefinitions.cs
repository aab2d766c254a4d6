/*
 * Groups SpikeReaction values into two sets that the SpikeReactions extension properties test for
 * membership.
 */
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Rooms.LevelData;

internal static partial class SpikeReactionDefinitions
{
    /// <summary>
    /// EnemyBreakableLetsGrappleThrough appears both here and in EnemyBreakable.
    /// </summary>
    internal static readonly SpikeReaction[] LettingGrappleThrough =
    [
        SpikeReaction.HarmlessLetsGrappleThrough,
        SpikeReaction.EnemyBreakableLetsGrappleThrough,
    ];

    internal static readonly SpikeReaction[] EnemyBreakable =
    [
        SpikeReaction.EnemyBreakable,
        SpikeReaction.EnemyBreakableLetsGrappleThrough,
    ];

    /// <summary>
    /// Runs Mark after both arrays are assigned.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SpikeReactionDefinitions));
}
