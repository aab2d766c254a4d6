using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Evir;

/// <summary>A runtime Evir projectile occupying one allocated enemy speed slot.</summary>
/// <remarks>
/// It preserves the spawning behavior for asset conversion, reuses the body-part speed owned by its
/// spawner, and runs as a normal room enemy while fire/ice contact remains that body part's main AI.
/// </remarks>
internal sealed partial class EvirSpitEntity(
  EvirBehavior species,
  RoomEnemyOccupant occupant,
  RoomEnemyPlace place,
  EnemyCommonParticipation common,
  EvirSpitState state)
  : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation
{
  [StateGraphArgument]
  private readonly EvirBehavior species = species;

  internal EvirSpitState State { get; } = state;

  /// <summary>
  /// Spawns a fresh projectile whose initial state the species builds from this place and the
  /// spawning body's place; the primary constructor instead takes an existing state.
  /// </summary>
  internal EvirSpitEntity(
    EvirBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    RoomEnemyPlace body
  ) : this(species, occupant, place, common, species.InitializeEvirProjectile(place, body)) { }

  public void RunMainAi(IEnemyAiFrame frame)
  {
    // Static call, so the main AI depends only on place, state and frame, not on the species
    // instance.
    EvirBehavior.RunEvirProjectileMainAi(Place, State, frame);
  }

  public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
  {
    species.AdvanceEvirSpitTypedAnimation(Place, State);
  }
}
