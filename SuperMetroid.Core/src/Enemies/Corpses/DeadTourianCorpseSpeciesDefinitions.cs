/*
 * Maps the three corpse enemy ids (Ripper, Skree and Zoomer) to their dead Tourian corpse species.
 * The map is read-only and published as catalog entry 0, so any other id has no entry.
 */
namespace SuperMetroid.Core.Enemies.Corpses;

[StateGraphCatalog]
internal static partial class DeadTourianCorpseSpeciesDefinitions
{
    [StateGraphCatalog(0)]
    internal static IReadOnlyDictionary<EnemyDefinitionId, DeadTourianCorpseSpecies> Species { get; } = new Dictionary<EnemyDefinitionId, DeadTourianCorpseSpecies>
    {
        [EnemyDefinitionId.CorpseRipper] = DeadTourianCorpseSpecies.Ripper,
        [EnemyDefinitionId.CorpseSkree] = DeadTourianCorpseSpecies.Skree,
        [EnemyDefinitionId.CorpseZoomer] = DeadTourianCorpseSpecies.Zoomer,
    };
}
