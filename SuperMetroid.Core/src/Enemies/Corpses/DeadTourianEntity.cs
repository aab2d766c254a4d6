/*
 * Connects a dead Tourian corpse to the enemy hooks. AI, typed animation, touch, shot, power bomb
 * and bomb handling are all passed to DeadTourianBehavior together with the one state object this
 * entity holds. That state is either supplied by the caller or built by
 * InitializeDeadTourianCorpse from the place, occupant and spawn settings. The shot and power bomb
 * reactions are created on first use and then cached.
 */
namespace SuperMetroid.Core.Enemies.Corpses;

[StateGraph]
internal sealed partial class DeadTourianEntity : CorpseEntity, IEnemyAi, IEnemyTypedAnimation, IShowsCorpseRotRows
{
    [StateGraph(0)] private readonly DeadTourianCorpseEnemyState state;
    [StateGraphArgument(0)] private DeadTourianBehavior species;
    private EnemyShotReaction? ownDeadTourianShotReaction;
    private EnemyPowerBombReaction? ownDeadTourianPowerBombReaction;

    public DeadTourianEntity(DeadTourianBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, DeadTourianCorpseEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        this.state = state;
    }

    /// <summary>
    /// The state is built from the spawn settings while the chained constructor's arguments are
    /// evaluated. Both constructors therefore end with the same two fields set.
    /// </summary>
    internal DeadTourianEntity(
        DeadTourianBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        CorpseSpawnSettings settings)
        : this(species, occupant, place, common, DeadTourianBehavior.InitializeDeadTourianCorpse(place, occupant, settings))
    {
    }

    public CorpseRotRows ShownRotRows => DeadTourianBehavior.ShownDeadTourianRows(state);

    /// <summary>
    /// The reaction is created once and reused on later reads. Its delegate points at this entity's
    /// MarkShotAndRot, and the power bomb reaction below points at StartRot.
    /// </summary>
    private EnemyShotReaction OwnDeadTourianShotReaction => ownDeadTourianShotReaction ??= DeadTourianBehavior.DeadTourianShotReaction(MarkShotAndRot);
    private EnemyPowerBombReaction OwnDeadTourianPowerBombReaction => ownDeadTourianPowerBombReaction ??= DeadTourianBehavior.DeadTourianPowerBombReaction(StartRot);

    [StateGraphMethod]
    internal void StartRot(EnemyPowerBombContext context)
    {
        DeadTourianBehavior.ResolveDeadTourianCorpsePowerBomb(context.Enemy, state);
    }

    [StateGraphMethod]
    internal bool MarkShotAndRot(in EnemyShotContext c)
    {
        // The shot touches the enemy without causing an impact, and then rotting starts for this
        // corpse's state. This method always returns true.
        c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
        DeadTourianBehavior.TriggerDeadTourianCorpseRotting(c.Enemy, state);
        return true;
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        // Main AI is the one hook that goes through the species instance field; the other hooks
        // call static DeadTourianBehavior methods.
        species.RunDeadTourianMainAi(Place, state, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        DeadTourianBehavior.AdvanceDeadTourianTypedAnimation(Place, state);
    }

    private protected override void ReactToOwnTouch(EnemyTouchContext context) => DeadTourianBehavior.ReactToDeadTourianTouch(context, state);
    private protected override EnemyShotReaction OwnShotReaction => OwnDeadTourianShotReaction;
    private protected override EnemyPowerBombReaction OwnPowerBombReaction => OwnDeadTourianPowerBombReaction;
    /// <summary>
    /// Bomb damage to this corpse is replaced by the DeadTourianBehavior handler, which works on
    /// the same state.
    /// </summary>
    private protected override void ReplaceBombDamage(EnemyBombContext context) => DeadTourianBehavior.ReplaceDeadTourianBombDamage(context, state);

}
