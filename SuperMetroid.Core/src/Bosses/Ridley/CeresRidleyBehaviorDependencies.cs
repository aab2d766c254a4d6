namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;

/// <summary>
/// What Ceres Ridley's behavior needs: the enemy services it forwards to its flight and baby scene,
/// the getaway walls, the encounter's standing, the body, and the escape.
/// </summary>
internal sealed partial record CeresRidleyBehaviorDependencies
{
    public required IEnemyLifecycle Lifecycle { get; init; }

    public required EnemyRoomBinding Room { get; init; }

    public required RoomEarthquake Earthquake { get; init; }

    public required EnemyAudioQueue Audio { get; init; }

    public required EnemyPlaces Places { get; init; }

    public required EnemyPresentation Presentation { get; init; }

    /// <summary>
    /// Only the flight receives these walls.
    /// </summary>
    public required CeresDoorFactory GetawayWalls { get; init; }

    /// <summary>
    /// The one encounter instance shared by the flight, baby scene, hits and the main's station
    /// checks, so all of them read the same Ceres status.
    /// </summary>
    public required RidleyEncounter RidleyEncounter { get; init; }

    public required RidleyBody RidleyBody { get; init; }

    public required CeresEscape Escape { get; init; }
}
