using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The enemies an encounter's spawner brings into a room beside those the room places, by
/// spawner; a graphics set draws them after its own. A spawner without an entry brings none; the
/// repository catalogues no spawner yet.
/// </summary>
internal static partial class EncounterSpawnedEnemyDefinitions
{
    internal static IReadOnlyDictionary<EnemyDefinitionId, EnemyDefinitionId[]> BySpawner { get; } =
        new Dictionary<EnemyDefinitionId, EnemyDefinitionId[]>();
}
