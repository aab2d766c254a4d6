/*
 * Builds a dead Sidehopper enemy around one DeadSidehopperEnemyState and hands each engine hook
 * (main AI, typed animation, touch, shot, bomb and power bomb) to DeadSidehopperBehavior, along
 * with that state and, for AI and animation, the room place. The shot and power-bomb reactions are
 * built on first request and cached, so each keeps one stage delegate bound to this instance. For
 * saving, the five constructor arguments are written in parameter order, followed by the field
 * groups of this class and its base classes.
 */
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// A dead Sidehopper remembers which prepared pose remains visible as rot progresses.
/// </summary>
internal sealed partial class DeadSidehopperEntity :
    CorpseEntity,
    IEnemyAi,
    IEnemyTypedAnimation,
    IShowsCorpseRotRows,
    IStateGraphNode
{
    /// <summary>
    /// Holds the species logic that receives the instance-bound calls: power bomb, main AI and
    /// touch. The other hooks use static DeadSidehopperBehavior members.
    /// </summary>
    private DeadSidehopperBehavior _species;
    /// <summary>
    /// Starts null and is filled by OwnDeadSidehopperShotReaction on first access. It is not
    /// written to the state graph.
    /// </summary>
    private EnemyShotReaction? _shotReaction;
    /// <summary>
    /// Starts null and is filled by OwnPowerBomb on first access. Like the shot cache, it is not
    /// written to the state graph.
    /// </summary>
    private EnemyPowerBombReaction? _powerBombReaction;

    /// <summary>
    /// The caller supplies the state object, and the entity keeps it for its whole life. Because
    /// State has only a getter, it can be replaced only by building a new entity.
    /// </summary>
    public DeadSidehopperEntity(
        DeadSidehopperBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        DeadSidehopperEnemyState state)
        : base(occupant, place, common)
    {
        _species = species;
        State = state;
    }

    /// <summary>
    /// Builds the starting state from authored settings and the room place through the species,
    /// then chains to the state-taking constructor. That makes this path equal to passing
    /// InitializeDeadSidehopper's result directly.
    /// </summary>
    internal DeadSidehopperEntity(
        DeadSidehopperBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        DeadSidehopperSpawnSettings settings)
        : this(species, occupant, place, common,
            species.InitializeDeadSidehopper(settings, place))
    {
    }

    /// <summary>
    /// On first read, wraps MarkShotWithoutDamage in an EnemyShotStage and passes it to the species
    /// factory, then stores the result. Later reads return the same reaction without building a new
    /// one.
    /// </summary>
    private EnemyShotReaction OwnDeadSidehopperShotReaction =>
        _shotReaction ??= DeadSidehopperBehavior.DeadSidehopperShotReaction(
            new EnemyShotStage(MarkShotWithoutDamage));

    /// <summary>
    /// Derived from State on each read rather than stored, so it always reflects the current rot
    /// progress.
    /// </summary>
    public CorpseRotRows ShownRotRows =>
        DeadSidehopperBehavior.ShownDeadSidehopperRows(State);

    internal DeadSidehopperEnemyState State { get; }

    /// <summary>
    /// Serves as the power-bomb stage delegate built in OwnPowerBomb. It is also registered by name
    /// in __StateRegister so that delegate can be rebuilt on restore.
    /// </summary>
    internal void ReactToPowerBomb(EnemyPowerBombContext context)
    {
        _species.ResolveDeadSidehopperPowerBomb(context, State);
    }

    /// <summary>Touch the traveling shot without triggering impact damage.</summary>
    internal bool MarkShotWithoutDamage(in EnemyShotContext context)
    {
        // The shot is first recorded as touching the enemy, with the context's collision mark,
        // through the path that applies no impact. Only after that is the shot resolved against
        // this corpse's state.
        context.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(
            context.Shot, context.MarksCollision);
        DeadSidehopperBehavior.ResolveDeadSidehopperShot(context.Enemy, State);
        return true;
    }

    /// <summary>
    /// Each AI frame passes the current place and the shared State to the species, so any change
    /// the species makes lands in the same state object that animation and rot rows read.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame)
    {
        _species.RunDeadSidehopperMainAi(Place, State, frame);
    }

    /// <summary>
    /// Only Place and State drive the animation step; the cue context is not read here.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        DeadSidehopperBehavior.AdvanceDeadSidehopperTypedAnimation(Place, State);
    }

    /// <summary>
    /// The base class calls this for contact with this corpse. The species decides the result from
    /// the touch context and State.
    /// </summary>
    private protected override void ReactToOwnTouch(EnemyTouchContext context)
    {
        _species.ReactToDeadSidehopperTouch(context, State);
    }

    /// <summary>
    /// Satisfies the base class's shot hook with the lazily cached reaction, so the base always
    /// gets the same instance.
    /// </summary>
    private protected override EnemyShotReaction OwnShotReaction =>
        OwnDeadSidehopperShotReaction;

    /// <summary>
    /// Satisfies the base class's power-bomb hook through OwnPowerBomb, which caches its reaction
    /// the same way as the shot path.
    /// </summary>
    private protected override EnemyPowerBombReaction OwnPowerBombReaction =>
        OwnPowerBomb;

    /// <summary>
    /// Replaces the base class's bomb damage handling with species-specific resolution against
    /// State.
    /// </summary>
    private protected override void ReplaceBombDamage(EnemyBombContext context)
    {
        DeadSidehopperBehavior.ReplaceDeadSidehopperBombDamage(context, State);
    }

    /// <summary>
    /// On first read, wraps ReactToPowerBomb in an EnemyPowerBombStage for the species factory and
    /// caches the result in _powerBombReaction.
    /// </summary>
    private EnemyPowerBombReaction OwnPowerBomb =>
        _powerBombReaction ??= DeadSidehopperBehavior.DeadSidehopperPowerBombReaction(
            new EnemyPowerBombStage(ReactToPowerBomb));

    /// <summary>
    /// Writes the constructor arguments in the same order the public constructor takes them:
    /// species, occupant, place, common, state. The middle three come from CorpseEntity's argument
    /// accessors. Fields(5) must match the five Field/Write pairs, so adding or removing a
    /// constructor argument means changing both.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_0);
        __writer.Write(_species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Corpses_CorpseEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Corpses_CorpseEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Corpses_CorpseEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_4);
        __writer.Write(State);
        // Field groups follow the arguments, most-derived class first: this class, then
        // CorpseEntity, then CommonParticipationEnemyEntity.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_Corpses_CorpseEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    /// <summary>
    /// This class writes an empty field group because everything it persists already travels as a
    /// constructor argument.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity(IStateGraphWriter __writer)
        => __writer.Fields(0);

    /// <summary>
    /// Lists State and then _species as child nodes, using the member-name field keys rather than
    /// the parenthesized argument keys.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_0, State);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_1, _species);
    }

    /// <summary>
    /// Base-class children are visited before this class's own.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Corpses_CorpseEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity(__visitor);
    }

    /// <summary>
    /// Lets a registry that reaches an instance register its type through the same static entry
    /// point.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration stops as soon as Begin returns false, so a type that has already been begun
        // is not registered again.
        if (!__registry.Begin(typeof(DeadSidehopperEntity))) { return; }
        // The node entry pairs the restore-order writer with a factory that rebuilds from a
        // reader, plus the visitor. The final argument is passed as null.
        __registry.Node<DeadSidehopperEntity>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity"),
            static (__writer, __value) =>
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity(__writer),
            static __reader => new DeadSidehopperEntity(__reader, default(StateGraphRestore)),
            static (__value, __visitor) =>
                __value.__StateVisit_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity(__visitor),
            null);
        // Maps a fixed method-signature string to a factory that rebinds an EnemyShotStage to
        // MarkShotWithoutDamage on a DeadSidehopperEntity target. Any other target yields null.
        __registry.Method<EnemyShotStage>(
            "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity::MarkShotWithoutDamage(SuperMetroid.Core.Enemies.EnemyShotContext)",
            static __target => __target is DeadSidehopperEntity entity
                ? new EnemyShotStage(entity.MarkShotWithoutDamage)
                : null);
        // Does the same for the power-bomb stage, rebinding ReactToPowerBomb. Renaming either
        // method without updating its string separates saved delegates from this factory.
        __registry.Method<EnemyPowerBombStage>(
            "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity::ReactToPowerBomb(SuperMetroid.Core.Enemies.EnemyPowerBombContext)",
            static __target => __target is DeadSidehopperEntity entity
                ? new EnemyPowerBombStage(entity.ReactToPowerBomb)
                : null);
    }

    /// <summary>
    /// Child field keys use the member names "State" and "species", while the argument keys below
    /// use parenthesized parameter names. These strings are written into saved data.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_0 =
        new("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity", "State");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_1 =
        new("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity", "species");
    /// <summary>
    /// Argument keys 0 to 4 follow constructor parameter order and are written in that order by the
    /// restore-order writer.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_0 =
        new("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_1 =
        new("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity", "(occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_2 =
        new("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity", "(place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_3 =
        new("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity", "(common)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperEntity_4 =
        new("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity", "(state)");
}
