/*
 * Bundles the seven collaborators the Ridley intro attack flight acts on into one record; every
 * property is required and init-only, so an instance can only be built with all seven set.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The collaborators the Ridley intro attack flight acts on.
/// </summary>
internal sealed partial record CeresRidleyFlightDependencies
{
    public required IEnemyLifecycle Lifecycle { get; init; }

    public required EnemyRoomBinding Room { get; init; }

    public required EnemyAudioQueue Audio { get; init; }

    public required EnemyPlaces Places { get; init; }

    public required RidleyEncounter RidleyEncounter { get; init; }

    public required EnemyPresentation Presentation { get; init; }

    /// <summary>
    /// The getaway walls are supplied as a Ceres door factory.
    /// </summary>
    public required CeresDoorFactory GetawayWalls { get; init; }
}
