/*
 * Specializes the Torizo entity for its golden variant by routing main AI, hurt, bomb and
 * pre-impact shot handling to golden-specific routines on the species and its combat helper,
 * passing the shared Torizo state each time. Its shot reaction is built once from this entity and
 * cached.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Enemies;

internal sealed partial class GoldenTorizoEntity : TorizoEntity {
  private EnemyShotReaction? ownShotReaction;

  public GoldenTorizoEntity(
      TorizoBehavior species,
      RoomEnemyOccupant occupant,
      RoomEnemyPlace place,
      EnemyCommonParticipation common,
      TorizoEnemyState state
  ) : base(species, occupant, place, common, state) {
  }

  /// <summary>
  /// Builds the Torizo state from the surroundings' Samus and controller input with the golden
  /// variant, then delegates to the public constructor.
  /// </summary>
  internal GoldenTorizoEntity(
      TorizoBehavior species,
      RoomEnemyOccupant occupant,
      RoomEnemyPlace place,
      EnemyCommonParticipation common,
      EnemyPopulationSurroundings surroundings)
    : this(species, occupant, place, common,
          species.Movement.InitializeTorizo(
              place, TorizoVariant.Golden, surroundings.Samus, surroundings.ControllerInput)
      ) {
  }

  public override void RunMainAi(IEnemyAiFrame frame) {
    this.Species.RunGoldenTorizoMainAi(this.Occupant, this.Place, this.State, frame);
  }

  protected override EnemyReaction OwnShot => TorizoReactions.GoldenShot;

  public override bool RunHurt(RoomEnemyFrame frame) {
    this.Species.Combat.ApplyGoldenTorizoHurt(this.Occupant, this.Place, this.State);
    return true;
  }

  protected override EnemyShotReaction OwnShotReaction =>
      this.ownShotReaction ??= TorizoCombat.GoldenTorizoShotReaction(this);

  internal bool ResolveShotBeforeImpact(in EnemyShotContext c) =>
      TorizoCombat.ResolveGoldenTorizoShotBeforeImpact(in c, this.State);

  /// <summary>
  /// Reports the bomb as handled unconditionally; RunHurt likewise always returns true.
  /// </summary>
  public override bool TryReactToBomb(EnemyBombContext context) {
    this.Species.Combat.ReactToGoldenTorizoBomb(context, this.State);
    return true;
  }

  /// <summary>
  /// Matches GoldenShot by reference identity, in addition to whatever the base accepts.
  /// </summary>
  public override bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
      base.OwnsPrivateShotReaction(reaction)
      || ReferenceEquals(reaction, TorizoReactions.GoldenShot);
}
