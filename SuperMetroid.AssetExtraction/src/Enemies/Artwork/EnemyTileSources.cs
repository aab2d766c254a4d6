using System.Collections.ObjectModel;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// The compiled enemy artwork graph
/// (<see cref="EnemyTileSourceDefinition" />), in retail's enemy
/// definition order so the companion-payload layout is reproducible
/// from one installation.
/// </summary>
public static partial class EnemyTileSourceDefinitions
{
    /// <summary>
    /// The compiled artwork source data (<see cref="EnemyTileSourceDefinition" />).
    /// </summary>
    public static IReadOnlyList<EnemyTileSourceDefinition> All { get; } =
        EnemyTileSources.Build();

    /// <summary>
    /// Indestructible enemy artwork: present in the companion
    /// payload but out of the registry's keyed packages.
    /// </summary>
    internal static IReadOnlyList<UnplacedEnemyArtwork> Unplaced { get; } =
        EnemyTileSources.BuildUnplaced();
}

internal static partial class EnemyTileSources
{
    internal static ReadOnlyCollection<EnemyTileSourceDefinition> Build()
    {
        // Only records that carry a definition id count; OfType drops the nulls, and the set
        // collapses a definition placed in several rooms to one entry.
        var placed = Records()
            .Select(static record => record.DefinitionId)
            .OfType<EnemyDefinitionId>().ToHashSet();

        // Output order comes from ListedOrder, not room order; rooms only decide which definitions
        // are kept.
        EnemyTileSourceDefinition[] definitions = [.. Ensure
            .EveryMemberOnce(EnemyDefinitionIdKeys.ListedOrder)
            .Where(placed.Contains)
            .Select(definition => new EnemyTileSourceDefinition(definition,
                EnemyTileSetDefinitions.ByteCounts[definition]))];

        // Any change to the room lists or the order keys that adds or drops a definition fails
        // here. Because All is a static initializer, this surfaces as a
        // TypeInitializationException on first use.
        if (definitions.Length != 117)
            throw new InvalidDataException(
                "Compiled enemy artwork sources differ from the " +
                "installation's definition count.");
        return Array.AsReadOnly(definitions);
    }

    /// <summary>
    /// The indestructible enemy artwork (the set fists and
    /// indestructible shells point at), in installation order.
    /// </summary>
    internal static ReadOnlyCollection<UnplacedEnemyArtwork> BuildUnplaced()
    {
        var placed = Records()
            .Select(static record => record.Unplaced)
            .OfType<UnplacedEnemyArtwork>().ToHashSet();

        // As in Build, ListedOrder fixes the order and the room records only filter it.
        UnplacedEnemyArtwork[] unplaced =
            [.. Ensure.EveryMemberOnce(UnplacedEnemyArtworkKeys.ListedOrder)
                .Where(placed.Contains)];

        // Four unplaced entries are expected; anything else throws during type initialization.
        if (unplaced.Length != 4)
            throw new InvalidDataException(
                "Compiled unplaced enemy artwork differs from the " +
                "installation's count.");
        return Array.AsReadOnly(unplaced);
    }

    private static IEnumerable<RoomEnemyGraphicsSetMember> Records() =>
        RoomEnemyGraphicsSetLists.Retail
            .SelectMany(static set => set.Records.ToArray());
}
