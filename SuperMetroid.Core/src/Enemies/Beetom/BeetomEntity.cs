/*
 * Wraps one BeetomEnemyState and hands each engine hook (main AI, typed animation, touch, shot and
 * bomb) to BeetomBehavior together with that state and the entity's Place. Touch, shot and bomb
 * take the Beetom path only when the matching reaction is Beetom's own; otherwise they fall back
 * to the common base. Shot and bomb hits both end in the same resolution through LetGo.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Beetom;

/// <summary>
/// One Beetom occupant in a room. The species behavior is decoded once at room assembly and is
/// carried by identity.
/// </summary>
internal sealed partial class BeetomEntity : CommonParticipationEnemyEntity, IEnemyAi,
  IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
  private BeetomBehavior species;
  /// <summary>
  /// Both reaction fields start null and are built on first request, then reused.
  /// </summary>
  private EnemyShotReaction? shotReaction;
  private EnemyBombReaction? bombReaction;

  /// <summary>
  /// The behavior-owned active state record. Its contents remain private to Beetom behavior and
  /// movement modules, while the entity implementation is the only ecology code that holds it.
  /// </summary>
  private readonly BeetomEnemyState state;

  public BeetomEntity(
    BeetomBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    BeetomEnemyState state)
    : base(occupant, place, common)
  {
    this.species = species;
    this.state = state;
  }

  /// <summary>
  /// Builds the starting state with InitializeBeetom from the place, Samus and controller input;
  /// surroundings is passed through Ensure.NotNull before Samus is read from it.
  /// </summary>
  internal BeetomEntity(
    BeetomBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    EnemyPopulationSurroundings surroundings)
    : this(
        species,
        occupant,
        place,
        common,
        species.InitializeBeetom(
          place,
          Ensure.NotNull(surroundings, "surroundings").Samus,
          surroundings.ControllerInput))
  {
  }

  private EnemyShotReaction OwnBeetomShotReaction =>
    shotReaction ??= BeetomBehavior.BeetomShotReaction(LetGo);

  private EnemyBombReaction OwnBeetomBombReaction =>
    bombReaction ??= BeetomBehavior.BeetomBombReaction(LetGo);

  internal void LetGo(EnemyShotHitContext context)
  {
    BeetomBehavior.ResolveBeetomShotAfterCommon(
      Ensure.NotNull(context, "context").Enemy,
      state);
  }

  /// <summary>
  /// A bomb hit resolves exactly like a shot hit, through ResolveBeetomShotAfterCommon.
  /// </summary>
  internal void LetGo(EnemyBombHitContext context)
  {
    BeetomBehavior.ResolveBeetomShotAfterCommon(
      Ensure.NotNull(context, "context").Enemy,
      state);
  }

  public void RunMainAi(IEnemyAiFrame frame)
  {
    species.RunBeetomMainAi(Place, state, frame);
  }

  public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
  {
    BeetomBehavior.AdvanceBeetomTypedAnimation(Place, state);
  }

  /// <summary>
  /// True when the occupant's definition carries Beetom's touch reaction, otherwise whatever the
  /// base reports.
  /// </summary>
  public override bool ReactsToTouch =>
    Occupant.Definition.Touch == BeetomReactions.Touch || base.ReactsToTouch;

  public override void ReactToTouch(EnemyTouchContext context)
  {
    if (Occupant.Definition.Touch == BeetomReactions.Touch)
    {
      species.ReactToBeetomTouch(context, state);
      return;
    }

    base.ReactToTouch(context);
  }

  public override EnemyShotReaction ShotReaction
  {
    get
    {
      if (Occupant.Definition.Shot != BeetomReactions.Shot)
      {
        return base.ShotReaction;
      }

      return OwnBeetomShotReaction;
    }
  }

  public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context)
  {
    // Unlike ShotReaction, this choice comes from the context's SelectedShot, not from the
    // occupant definition.
    if (context.SelectedShot != BeetomReactions.Shot)
    {
      return base.CommonBombDamageReaction(context);
    }

    return OwnBeetomBombReaction;
  }

  /// <summary>
  /// Only Beetom's shot reaction is claimed as private; the touch reaction is not.
  /// </summary>
  public bool OwnsPrivateShotReaction(EnemyReaction reaction)
  {
    return reaction == BeetomReactions.Shot;
  }
  
}
