using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Participation-aware ordinary spawn construction: like
/// <c>SpeciesSpawnCreation&lt;TSettings&gt;</c> but <c>Create</c> receives the
/// occupant's
/// <see cref="EnemyCommonParticipation"/> keystone as a fourth argument,
/// reaching the base-spawn initializer directly (the keystone computed once at
/// the occupant adjacency).  Produces the ordinary
/// <see cref="PopulationEnemySpawn"/> result (through the
/// <c>LoadedEnemySpawn</c> wrapper) so the descriptor-backed export pipeline and
/// the engine surface are untouched.
/// </summary>
internal abstract class SpeciesLoadedCreation<TSettings> : IEnemyEntryBinding
    where TSettings : EnemySpawnSettings
{
    /// <summary>
    /// Besides the common participation, each species also receives the population surroundings,
    /// which the ordinary SpeciesSpawnCreation path never passes.
    /// </summary>
    internal abstract EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        TSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings);

    /// <summary>
    /// A null placement throws through Ensure.NotNull. A placement whose settings are not TSettings
    /// throws the entry mismatch, so no spawn is built from foreign settings.
    /// </summary>
    public PopulationEnemySpawn Bind(RoomEnemyPlacement placement)
    {
        // Entry mismatch guard: the ordinary loader owns a per-entry
        // settings-type cast guard as a data-defect boundary (only the
        // per-entry descriptor association can name the failing arm, and no
        // throw on an otherwise-valid placement is introduced).
        if (Ensure.NotNull(placement, nameof(placement)).SpawnSettings is not TSettings typed)
            throw IEnemyEntryBinding.Mismatch<TSettings>(placement);

        // This passes the already-cast settings along with this creation, so the settings type is
        // never checked again later.
        return new LoadedEnemySpawn<TSettings>(placement, typed, this);
    }
}
