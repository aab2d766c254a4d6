using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// This is the ordinary construction path. Bind narrows the settings once, and Create receives no
/// population surroundings.
/// </summary>
internal abstract class SpeciesSpawnCreation<TSettings> : IEnemyEntryBinding
    where TSettings : EnemySpawnSettings
{
    internal abstract EnemyOccupant Create(
        RoomEnemyOccupant occupant, TSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common);

    public PopulationEnemySpawn Bind(RoomEnemyPlacement placement)
    {
        // A mismatched placement is a data-definition defect, not a runtime
        // reachability guard: the frozen entry table binds each settings type
        // to the one creation that defines <TSettings>, so the cast is the
        // per-entry type contract the generic loader cannot name besides.
        if (Ensure.NotNull(placement, nameof(placement)).SpawnSettings is not TSettings typed)
            throw IEnemyEntryBinding.Mismatch<TSettings>(placement);

        // The typed settings and this creation travel together, so Create gets settings already
        // narrowed.
        return new OrdinaryEnemySpawn<TSettings>(placement, typed, this);
    }
}
