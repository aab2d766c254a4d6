/*
 * Declares a vertical shutter that keeps all shot and bomb handling from ShootableShutterEntity
 * and differs only in how its starting state is built.
 */
namespace SuperMetroid.Core.Enemies.Shutters;

using SuperMetroid.Core.Enemies;

[StateGraph]
internal sealed partial class KamerEntity(
  ShuttersBehavior species,
  RoomEnemyOccupant occupant,
  RoomEnemyPlace place,
  EnemyCommonParticipation common,
  ShutterSpawnSettings settings,
  VerticalShutterEnemyState state
) : ShootableShutterEntity(species, occupant, place, common, settings, state), IStateGraphNode {
  /// <summary>
  /// Builds the starting state from the spawn settings and place with the pose fixed to
  /// KamerPlatform, so callers need not supply a state or pose.
  /// </summary>
  internal KamerEntity(
    ShuttersBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    ShutterSpawnSettings settings
  ) : this(
    species,
    occupant,
    place,
    common,
    settings,
    ShuttersBehavior.InitializeVerticalShutter(
      settings,
      place,
      ShutterSegment.KamerPlatform)) {
  }
}
