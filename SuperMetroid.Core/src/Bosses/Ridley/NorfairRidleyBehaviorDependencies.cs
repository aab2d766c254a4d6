/*
 * Groups ten collaborators into one record; each property is required and init-only, so
 * construction fails to compile unless all are set, and none can be reassigned afterward.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.Ridley;

[StateGraph]
internal sealed partial record NorfairRidleyBehaviorDependencies
{
    /// <summary>
    /// A with expression can still copy this record with one collaborator replaced, leaving the
    /// original unchanged.
    /// </summary>
    public required IEnemyLifecycle Lifecycle { get; init; }

    public required EnemyRoomBinding Room { get; init; }

    public required RoomEarthquake Earthquake { get; init; }

    public required EnemyAudioQueue Audio { get; init; }

    public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }

    public required RidleyEncounter RidleyEncounter { get; init; }

    public required RidleyBody RidleyBody { get; init; }

    public required RidleyProjectiles RidleyProjectiles { get; init; }

    public required EnemyRoomFx RoomFx { get; init; }

    public required EnemyPresentation Presentation { get; init; }
}
