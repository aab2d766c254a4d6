namespace SuperMetroid.Core.Bosses.Ridley;

using Enemies;
using Fx;

using System.Collections.Immutable;
using System.Text.Json;

/// <summary>
/// Runtime boss-owned services used by Ridley damage, tail, burst, presentation,
/// and death behavior.
/// </summary>
internal sealed partial record NorfairRidleyCombatDependencies
{
  /// <summary>
  /// Every member is required and init-only, so a group cannot be built with a service unset or
  /// swapped afterward.
  /// </summary>
  public required EnemyRoomBinding Room { get; init; }

  public required RoomEarthquake Earthquake { get; init; }

  public required EnemyAudioQueue Audio { get; init; }

  public required RidleyEncounter RidleyEncounter { get; init; }

  public required RidleyTail RidleyTail { get; init; }

  public required RidleyProjectiles RidleyProjectiles { get; init; }

  public required EnemyRoomFx RoomFx { get; init; }

  public required EnemyPresentation Presentation { get; init; }
}
