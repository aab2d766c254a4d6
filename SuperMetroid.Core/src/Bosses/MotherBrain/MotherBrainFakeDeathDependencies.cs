/*
 * Groups nine dependencies into a sealed, immutable record; every property is required and
 * init-only, so all nine must be set in one object initializer, and two instances compare equal by
 * value.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial record MotherBrainFakeDeathDependencies : IStateGraphNode
{
    /// <summary>
    /// Each property carries its own StateGraph index, running 0 through 8 in declaration order
    /// with no gaps or repeats.
    /// </summary>
    [StateGraph(0)]
    public required EnemyPassEvents PassEvents { get; init; }

    [StateGraph(1)]
    public required IEnemyLifecycle Lifecycle { get; init; }

    [StateGraph(2)]
    public required EnemyRoomBinding Room { get; init; }

    [StateGraph(3)]
    public required EnemyProjectileEngine Projectiles { get; init; }

    [StateGraph(4)]
    public required RoomEarthquake Earthquake { get; init; }

    [StateGraph(5)]
    public required MotherBrainEncounter MotherBrainEncounter { get; init; }

    [StateGraph(6)]
    public required MotherBrainEncounterAccess Access { get; init; }

    [StateGraph(7)]
    public required MotherBrainProjectiles ProjectileAttacks { get; init; }

    /// <summary>
    /// This is the only generic dependency, typed on the Mother Brain enemy state and tube spawn
    /// settings.
    /// </summary>
    [StateGraph(8)]
    public required IEnemyJoiningFactory<MotherBrainEnemyState, MotherBrainTubeSpawnSettings> Tubes { get; init; }
}
