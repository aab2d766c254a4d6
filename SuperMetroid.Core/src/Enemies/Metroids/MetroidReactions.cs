/*
 * Holds the reaction tokens that Metroid entities compare against their definitions, plus a lookup
 * into the escape move table.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>Stable reaction tokens shared by every Metroid body species.</summary>
[StateGraphCatalog]
internal static partial class MetroidReactions
{
    /// <summary>
    /// Indexes from the end of the table. With a four-entry table, movesLeft 4 reads entry 0 and
    /// movesLeft 1 reads entry 3. Values outside 1..Length are rejected by Ensure.
    /// </summary>
    internal static Offset16<RoomPixels> EscapeDisplacement(int movesLeft) =>
        MetroidBehaviorDefinitions.EscapeMoves[
            MetroidBehaviorDefinitions.EscapeMoves.Length -
            Ensure.BetweenInclusive(1, MetroidBehaviorDefinitions.EscapeMoves.Length,
                movesLeft, nameof(movesLeft))];

    internal static EnemyReaction Touch { get; } =
        EnemyReaction.OfSpecies("Metroid.Touch");
    internal static EnemyReaction Shot { get; } =
        EnemyReaction.OfSpecies("Metroid.Shot");
}
