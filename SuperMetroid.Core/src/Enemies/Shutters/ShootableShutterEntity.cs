/*
 * Gives vertical shutters their own shot and bomb handling when the shared shutter shot reaction
 * is in use, and leaves every other case to the base entity. The checks compare references, so
 * only that exact reaction object switches the behavior.
 */
namespace SuperMetroid.Core.Enemies.Shutters;

using SuperMetroid.Core.Enemies;

[StateGraphConstructor(typeof(VerticalShutterEntity))]
[StateGraph]
internal partial class ShootableShutterEntity(
  ShuttersBehavior species,
  RoomEnemyOccupant occupant,
  RoomEnemyPlace place,
  EnemyCommonParticipation common,
  ShutterSpawnSettings settings,
  VerticalShutterEnemyState state
) : VerticalShutterEntity(species, occupant, place, common, settings, state), IStateGraphNode {
  /// <summary>
  /// Built on the first ShotReaction read that needs it, then reused; it stays null until then.
  /// </summary>
  private EnemyShotReaction? _ownShot;

  internal ShootableShutterEntity(
    ShuttersBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    ShutterSpawnSettings settings,
    ShutterSegment pose
  ) : this(
    species,
    occupant,
    place,
    common,
    settings,
    ShuttersBehavior.InitializeVerticalShutter(settings, place, pose)) {
  }

  private EnemyShotReaction OwnShot =>
    _ownShot ?? (_ownShot = ShuttersBehavior.ShootableShutterShotReaction(this));

  public override EnemyShotReaction ShotReaction {
    get {
      return ReferenceEquals(Occupant.Definition.Shot, ShutterReactions.Shot)
        ? OwnShot
        : base.ShotReaction;
    }
  }

  public override bool TryReactToBomb(EnemyBombContext context) {
    // Here the bomb context's selected shot is checked, not the occupant definition; on a match
    // the species reacts and the method returns true.
    if (!ReferenceEquals(context.SelectedShot, ShutterReactions.Shot)) {
      return base.TryReactToBomb(context);
    }

    Species.ReactToShootableShutterBomb(Settings, context, State);
    return true;
  }
}
