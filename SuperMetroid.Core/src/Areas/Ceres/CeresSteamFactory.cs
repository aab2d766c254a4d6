using System.Collections.Generic;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>Spawns Ceres steam columns. Every Ceres steam column spawns through here.</summary>
internal sealed partial class CeresSteamFactory : IEnemySpawnFactory<CeresSteamSpawnSettings>, IStateGraphNode
{
    private readonly CeresSteamBehavior _vents;
    private readonly CeresSteamVentMotions _motions;

    /// <summary>Binds every spawned column to the shared vent behavior and its motions.</summary>
    public CeresSteamFactory(CeresSteamBehavior vents, CeresSteamVentMotions motions)
    {
        // Both are checked here so every column built by Create shares the same non-null behavior
        // and motions.
        _vents = Ensure.NotNull(vents, nameof(vents));
        _motions = Ensure.NotNull(motions, nameof(motions));
        // Only the steam-vent definition is listed, so the factory answers for that one id alone.
        Definitions = [EnemyDefinitionId.SteamVent];
    }

    /// <summary>The single definition every column spawns as.</summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; }

    /// <summary>Builds a column beneath the common wrapper.</summary>
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        CeresSteamSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common
    ) => EnemyOccupant.Running(
        new CeresSteamEntity(_vents, occupant, place, common, _motions, settings)
    );
}
