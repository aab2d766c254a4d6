/*
 * Models the body half of a Powamp: it holds its balloon entity and a PowampBodyState and passes
 * main AI, typed animation, touch and hit handling to PowampBehavior. The Powamp paths for touch
 * and shots are used only when the occupant definition's reaction is the very same object as
 * PowampReactions' one, and otherwise the common base handles them. Shot, bomb and power bomb
 * reactions are built the first time they are needed and kept for the entity's lifetime.
 */
namespace SuperMetroid.Core.Enemies.Powamp;

// Retained state graph: replay install order must rebind family behavior,
// common participation, contact settings, then owned child entity arguments.
[StateGraph]
internal sealed partial class PowampBodyEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation,
    IEnemyPrivateShotReaction
{
    readonly PowampBalloonEntity balloon;
    readonly PowampBodyState state;
    /// <summary>
    /// These three caches stay null until the matching Own property first builds a reaction.
    /// </summary>
    EnemyShotReaction? ownShot;
    EnemyBombReaction? ownBomb;
    EnemyPowerBombReaction? ownPowerBomb;

    PowampBehavior species;

    public PowampBodyEntity(PowampBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, PowampBodySpawnSettings settings, PowampBalloonEntity balloon,
        PowampBodyState state) : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.balloon = balloon;
        this.state = state;
    }

    /// <summary>
    /// Both the balloon and the initial body state are derived from the same place before the
    /// public constructor stores them.
    /// </summary>
    internal PowampBodyEntity(PowampBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, PowampBodySpawnSettings settings) : this(species, occupant, place, common,
            settings, species.PlacedBalloon(place), PowampBehavior.InitializePowampBody(place))
    {
    }

    internal PowampBodySpawnSettings Settings { get; }

    /// <summary>
    /// The ??= builds the reaction once per entity, so later reads return the same instance.
    /// </summary>
    EnemyShotReaction OwnShot => ownShot ??= PowampBehavior.PowampBodyShotReaction(this);
    EnemyBombReaction OwnBomb => ownBomb ??= PowampBehavior.PowampBodyBombReaction(this);
    EnemyPowerBombReaction OwnPowerBomb => ownPowerBomb ??= PowampBehavior.PowampBodyPowerBombReaction(this);

    /// <summary>
    /// The body argument is not used: the answer depends only on Settings and the current state.
    /// </summary>
    internal bool RefusesContact(RoomEnemyPlace body) => PowampBehavior.BodyRefusesContact(Settings, state);

    /// <summary>
    /// Both overloads send the hit enemy, this body's state and the balloon's place to one
    /// resolver, and a null context fails in Ensure.NotNull before the resolver runs.
    /// </summary>
    internal void CarryShotOnToBalloon(EnemyShotHitContext context) =>
        PowampBehavior.ResolvePowampShotAfterCommon(Ensure.NotNull(context).Enemy, state, balloon.Place);

    internal void CarryShotOnToBalloon(EnemyBombHitContext context) =>
        PowampBehavior.ResolvePowampShotAfterCommon(Ensure.NotNull(context).Enemy, state, balloon.Place);

    /// <summary>
    /// Only the hit enemy and the balloon's place are passed; the body state takes no part in power
    /// bomb hits.
    /// </summary>
    internal void CarryPowerBombOnToBalloon(EnemyPowerBombContext context) =>
        EnemyPartnerHits.CarryOnto(context.Enemy, balloon.Place);

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunPowampMain(Occupant, Place, state, balloon, frame.Level, frame.Samus);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        PowampBehavior.AdvancePowampBodyTypedAnimation(Place, state);
    }

    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, PowampReactions.Touch) || base.ReactsToTouch;

    /// <summary>
    /// Returns after the Powamp handler so the base touch reaction does not also run; any other
    /// Touch reaction goes to the base.
    /// </summary>
    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, PowampReactions.Touch))
        {
            species.ReactToPowampBodyTouch(Occupant, Settings, context, state, balloon.Place);
            return;
        }

        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, PowampReactions.Shot) ? OwnShot : base.ShotReaction;

    /// <summary>
    /// Unlike the touch and shot paths, this test looks at the context's selected shot, not the
    /// occupant definition.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, PowampReactions.Shot) ? OwnBomb : base.CommonBombDamageReaction(context);

    /// <summary>
    /// LeavesPowerBombToSpecies comes from the base class and decides between the cached Powamp
    /// reaction and the base one.
    /// </summary>
    public override EnemyPowerBombReaction PowerBombReaction =>
        LeavesPowerBombToSpecies ? OwnPowerBomb : base.PowerBombReaction;

    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => ReferenceEquals(reaction, PowampReactions.Shot);
}
