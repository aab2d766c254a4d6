using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// An enemy placed in a room, built from its placement and able to name the build that brings it back.
/// </summary>
internal abstract partial class EnemySpawn : IStateGraphNode
{
    /// <summary>
    /// Only subclasses in this assembly can build a spawn, and Placement is never null once one
    /// exists.
    /// </summary>
    private protected EnemySpawn(RoomEnemyPlacement placement)
    {
        Placement = Ensure.NotNull(placement);
    }

    internal RoomEnemyPlacement Placement { get; }

    /// <summary>The build that brings this enemy back when it respawns.</summary>
    internal abstract IEnemyBuild Respawn { get; }

    /// <summary>
    /// Returns the placement of an enemy whose species never respawns, and rejects an entry that lets it respawn.
    /// </summary>
    private protected static RoomEnemyPlacement NeverRespawning(RoomEnemyPlacement placement, string species)
    {
        // HasAny tests for overlap, so the entry is rejected if any bit of RespawnsIfKilled is
        // set, not only when all of them are.
        if (Ensure.NotNull(placement).Presence.HasAny(EnemyPresence.RespawnsIfKilled))
        {
            throw new System.IO.InvalidDataException(
                $"Enemy {placement.DefinitionId} is {species}, so no respawn builds it, yet its entry lets it respawn.");
        }

        return placement;
    }

}

/// <summary>
/// The settings a species takes when it builds an enemy; this base holds none.
/// </summary>
public partial record EnemySpawnSettings
{
    protected EnemySpawnSettings()
    {
    }

    /// <summary>What a builder passes where a species takes no settings.</summary>
    public static EnemySpawnSettings None { get; } = new();
}

/// <summary>
/// A species that names the enemy definitions it places and builds each placed instance of them.
/// </summary>
internal interface IEnemySpawnFactory<TSettings> : IEnemyEntityFactory where TSettings : EnemySpawnSettings
{
    /// <summary>The enemy definitions this species places.</summary>
    IReadOnlyList<EnemyDefinitionId> Definitions { get; }

    /// <summary>
    /// Called once for each placed instance of one of the listed definitions.
    /// </summary>
    EnemyOccupant Create(RoomEnemyOccupant occupant, TSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common);

    /// <summary>A species that offers nothing else places its own definitions through Create.</summary>
    void IEnemyEntityFactory.OfferCreations(EnemySpeciesRegistrar registrar) => Ensure.NotNull(registrar).Spawns(this);
}
