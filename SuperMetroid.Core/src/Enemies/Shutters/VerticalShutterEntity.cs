
/*
 * Ties a vertical shutter enemy to its ShuttersBehavior species. The entity keeps its spawn
 * settings and state and forwards touch, shot, bomb, power bomb, AI and animation handling to
 * species methods, together with the enemy and camera taken from each context. The power bomb
 * reaction is either one built lazily for this instance or the base one. The rest records Settings
 * and State in the state graph beside the base class's constructor arguments.
 */
namespace SuperMetroid.Core.Enemies.Shutters;
internal abstract partial class VerticalShutterEntity(
    ShuttersBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    ShutterSpawnSettings settings,
    VerticalShutterEnemyState state) : ShuttersEntity(species, occupant, place, common), IStateGraphNode
{
    /// <summary>
    /// Both properties are get-only and are passed into each species call below.
    /// </summary>
    internal ShutterSpawnSettings Settings { get; } = settings;
    internal VerticalShutterEnemyState State { get; } = state;

    internal void ReactToPowerBomb(global::SuperMetroid.Core.Enemies.EnemyPowerBombContext context)
        => Species.ReactVerticalShutter(Settings, context.Enemy, State, context.Camera);

    /// <summary>
    /// The shot touches the enemy without an impact before the species reacts. The method returns
    /// true unconditionally.
    /// </summary>
    internal bool ReactToShootableShot(in global::SuperMetroid.Core.Enemies.EnemyShotContext c)
    {
        c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
        Species.ReactVerticalShutter(Settings, c.Enemy, State, c.Camera);
        return true;
    }

    /// <summary>
    /// Ensure.NotNull checks context before Enemy is read from it. The shot-hit overload below
    /// forwards the same way.
    /// </summary>
    internal void ReactDestroyableAfterCommon(global::SuperMetroid.Core.Enemies.EnemyBombHitContext context)
        => Species.ReactDestroyableShutterAfterCommon(Settings, Ensure.NotNull(context, "context").Enemy, State, context.Camera);

    internal void ReactDestroyableAfterCommon(global::SuperMetroid.Core.Enemies.EnemyShotHitContext context)
        => Species.ReactDestroyableShutterAfterCommon(Settings, Ensure.NotNull(context, "context").Enemy, State, context.Camera);

    /// <summary>
    /// Stays null until OwnPowerBomb is first read. It is not among the fields the state writers
    /// record.
    /// </summary>
    private EnemyPowerBombReaction ownPowerBomb;

    /// <summary>
    /// Builds the species reaction for this entity on first read and reuses it afterward. A null
    /// result would be built again on the next read.
    /// </summary>
    private EnemyPowerBombReaction OwnPowerBomb => ownPowerBomb ?? (ownPowerBomb = ShuttersBehavior.VerticalShutterPowerBombReaction(this));

    /// <summary>
    /// True when the occupant definition's touch equals ShutterReactions.Touch; otherwise the base
    /// answer is used.
    /// </summary>
    public override bool ReactsToTouch => Occupant.Definition.Touch == ShutterReactions.Touch || base.ReactsToTouch;

    /// <summary>
    /// Uses the same test as ReactsToTouch. On a match the species handles the touch, and the early
    /// return keeps the base handling from also running.
    /// </summary>
    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (Occupant.Definition.Touch == ShutterReactions.Touch)
        {
            Species.ReactToVerticalShutterTouch(Settings, context, State);
            return;
        }
        base.ReactToTouch(context);
    }

    /// <summary>
    /// When LeavesPowerBombToSpecies is true, the cached own reaction is used; otherwise the base
    /// reaction is used.
    /// </summary>
    public override EnemyPowerBombReaction PowerBombReaction => LeavesPowerBombToSpecies ? OwnPowerBomb : base.PowerBombReaction;

    public override void RunMainAi(IEnemyAiFrame frame)
        => Species.RunVerticalShutterMainAi(Settings, Place, State, frame);

    /// <summary>
    /// The context is ignored; the animation step uses only Place and State.
    /// </summary>
    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context)
        => ShuttersBehavior.AdvanceVerticalShutterTypedAnimation(Place, State);

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    /// <summary>
    /// Adds four method entries under a Begin guard. Each entry is keyed by a signature string and
    /// binds a delegate for a VerticalShutterEntity target, returning null for any other object.
    /// The two ReactDestroyableAfterCommon overloads differ only by the parameter type inside their
    /// keys.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(VerticalShutterEntity))) return;
        __registry.Name(typeof(VerticalShutterEntity), new("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity"));
        __registry.Method<global::System.Action<global::SuperMetroid.Core.Enemies.EnemyBombHitContext>>("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity::ReactDestroyableAfterCommon(SuperMetroid.Core.Enemies.EnemyBombHitContext)", __target => __target is VerticalShutterEntity __typed ? (global::System.Action<global::SuperMetroid.Core.Enemies.EnemyBombHitContext>)__typed.ReactDestroyableAfterCommon : null);
        __registry.Method<global::SuperMetroid.Core.Enemies.EnemyPowerBombStage>("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity::ReactToPowerBomb(SuperMetroid.Core.Enemies.EnemyPowerBombContext)", __target => __target is VerticalShutterEntity __typed ? (global::SuperMetroid.Core.Enemies.EnemyPowerBombStage)__typed.ReactToPowerBomb : null);
        __registry.Method<global::SuperMetroid.Core.Enemies.EnemyShotStage>("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity::ReactToShootableShot(SuperMetroid.Core.Enemies.EnemyShotContext)", __target => __target is VerticalShutterEntity __typed ? (global::SuperMetroid.Core.Enemies.EnemyShotStage)__typed.ReactToShootableShot : null);
        __registry.Method<global::System.Action<global::SuperMetroid.Core.Enemies.EnemyShotHitContext>>("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity::ReactDestroyableAfterCommon(SuperMetroid.Core.Enemies.EnemyShotHitContext)", __target => __target is VerticalShutterEntity __typed ? (global::System.Action<global::SuperMetroid.Core.Enemies.EnemyShotHitContext>)__typed.ReactDestroyableAfterCommon : null);
    }
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_0 = new("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity", nameof(Settings));
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_1 = new("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity", nameof(State));
    /// <summary>
    /// The argument descriptors use constructor parameter names in parentheses, which keeps them
    /// apart from the member-name descriptors above that share the same type name.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_0 = new("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity", "(species)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_1 = new("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity", "(occupant)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_2 = new("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity", "(place)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_3 = new("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity", "(common)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_4 = new("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity", "(settings)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_5 = new("SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity", "(state)");
    /// <summary>
    /// The first four accessors defer to the base class accessors, and the last two return this
    /// class's own properties.
    /// </summary>
    protected global::SuperMetroid.Core.Enemies.Shutters.ShuttersBehavior __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_0() => __StateArgument_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity_0();
    protected global::SuperMetroid.Core.Enemies.RoomEnemyOccupant __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_1() => __StateArgument_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity_1();
    protected global::SuperMetroid.Core.Enemies.RoomEnemyPlace __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_2() => __StateArgument_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity_2();
    protected global::SuperMetroid.Core.Enemies.EnemyCommonParticipation __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_3() => __StateArgument_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity_3();
    protected global::SuperMetroid.Core.Enemies.Shutters.ShutterSpawnSettings __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_4() => Settings;
    protected global::SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState __StateArgument_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_5() => State;
    /// <summary>
    /// Fields(6) announces one entry per constructor argument, written in parameter order, so the
    /// count must change whenever an argument is added or removed. Settings and State are written
    /// here as arguments 4 and 5. Next come this class's own fields, then the ShuttersEntity and
    /// CommonParticipationEnemyEntity field sets.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(6);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_0); __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_1); __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_2); __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_3); __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity_3());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_4); __writer.Write(Settings);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_5); __writer.Write(State);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }
    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Announces zero fields, since Settings and State already appear among the written
        // arguments.
        __writer.Fields(0);
    }
    /// <summary>
    /// Writes both properties under their member-name descriptors, in the same count and order that
    /// RestoreOwn reads.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_0); __writer.Write(Settings);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_1); __writer.Write(State);
    }
    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_0, Settings);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_1, State);
    }
    /// <summary>
    /// Visits the base class's children first, then this class's two.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Shutters_ShuttersEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity(__visitor);
    }
    /// <summary>
    /// The properties have no setter, so the reader receives the instances already held and does
    /// not assign new ones.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity(global::SuperMetroid.Core.IStateGraphReader __reader)
    {
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_0); __reader.Fixed<ShutterSpawnSettings>(Settings);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEntity_1); __reader.Fixed<VerticalShutterEnemyState>(State);
    }
}
