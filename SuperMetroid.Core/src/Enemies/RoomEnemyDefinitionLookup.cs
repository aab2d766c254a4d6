using System.Collections.Frozen;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The definition lookup by definition ID.
/// </summary>
public static partial class RoomEnemyDefinitionLookup
{
    /// <summary>
    /// Builds the lookup from the compiled definition table. A repeated ID is rejected.
    /// </summary>
    internal static FrozenDictionary<EnemyDefinitionId, RoomEnemyDefinition> Index(
        RoomEnemyDefinitionEntry[] definitions)
    {
        // Sized to the table, since each entry adds at most one key.
        Dictionary<EnemyDefinitionId, RoomEnemyDefinition> lookup = new(capacity: definitions.Length);

        foreach (RoomEnemyDefinitionEntry entry in definitions)
        {
            // TryAdd refuses an ID already present, so a repeated entry throws instead of silently
            // replacing the earlier definition.
            if (!lookup.TryAdd(entry.Id, entry.Definition))
                throw new InvalidDataException($"The enemy definitions repeat {entry.Id}.");
        }

        // Frozen once for read-only lookups.
        return lookup.ToFrozenDictionary();
    }

    /// <summary>
    /// The definition behind a definition ID.
    /// </summary>
    public static RoomEnemyDefinition Get(EnemyDefinitionId definitionId)
    {
        return RoomEnemyDefinitionCatalog.ById.TryGetValue(definitionId, out RoomEnemyDefinition definition)
            ? definition
            : throw new ArgumentOutOfRangeException(nameof(definitionId), definitionId, "Not a referenced enemy definition.");
    }

    /// <summary>
    /// The definition behind a definition ID, taken from the auxiliary definitions when they hold it,
    /// otherwise from the standard catalog.
    /// </summary>
    internal static RoomEnemyDefinition Read(EnemyDefinitionId definitionId)
    {
        // Auxiliary definitions are checked first, so they shadow a catalog entry with the same
        // ID. An ID found in neither throws from Get.
        return RoomEnemyAuxiliaryDefinitionCatalog.TryGet(definitionId, out RoomEnemyDefinition definition)
            ? definition
            : Get(definitionId);
    }
}
