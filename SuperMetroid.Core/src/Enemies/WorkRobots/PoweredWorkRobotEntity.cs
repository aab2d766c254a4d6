/*
 * Connects a work robot variant to the enemy framework and to the state graph. One constructor
 * takes an existing WorkRobotEnemyState, and the other asks the species behavior to create one for
 * the place. Each per-frame call and each shot or bomb hit passes that same State, together with
 * Place, to WorkRobotBehavior. Writing a state puts the constructor arguments first and then each
 * class layer's own fields. Registration binds the node, both Recoil delegates by name, and the
 * types they refer to. UnpoweredWorkRobotEnemyState holds only a mutable animation playback and
 * writes, visits and reads it the same way.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;

using SuperMetroid.Core.Animation;


using SuperMetroid.Core.Rooms.LevelData;

internal sealed partial class PoweredWorkRobotEntity : WorkRobotEntity, IEnemyDeparture, IStateGraphNode
{
    /// <summary>
    /// Label under which State is reported when the graph is visited. The five argument labels
    /// below are in parentheses, which sets the constructor inputs apart from ordinary fields.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_0 = new("SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity", "State");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_0 = new("SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity", "(species)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_1 = new("SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity", "(occupant)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_2 = new("SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity", "(place)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_3 = new("SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity", "(common)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_4 = new("SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity", "(state)");
    /// <summary>
    /// Each reaction is built on first read and then kept, so its delegate bound to this instance's
    /// Recoil is reused on later hits.
    /// </summary>
    private EnemyBombReaction? ownBombReaction;
    private EnemyShotReaction? ownShotReaction;

    /// <summary>
    /// Stores a ready State, which stays fixed for the entity's life because State has only a
    /// getter.
    /// </summary>
    public PoweredWorkRobotEntity(
        WorkRobotBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        WorkRobotEnemyState state)
        : base(species, occupant, place, common)
    {
        this.State = state;
    }


    /// <summary>
    /// Chains to the public constructor with a fresh state from species.InitializePoweredWorkRobot.
    /// It must use the place parameter rather than the Place property, because
    /// constructor-initializer arguments are evaluated before any constructor body runs.
    /// </summary>
    internal PoweredWorkRobotEntity(
        WorkRobotBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : this(species, occupant, place, common, species.InitializePoweredWorkRobot(place))
    {
    }

    internal WorkRobotEnemyState State { get; }

    /// <summary>
    /// Passes the hit context's Enemy and Samus, together with this entity's State, to the static
    /// resolver that runs after the common participation handling.
    /// </summary>
    internal void Recoil(EnemyShotHitContext context)
    {
        WorkRobotBehavior.ResolveWorkRobotShotAfterCommon(Ensure.NotNull(context).Enemy, State, context.Samus);
    }

    /// <summary>
    /// Bomb hits take the same resolution path, reading Enemy and Samus from the bomb context
    /// instead.
    /// </summary>
    internal void Recoil(EnemyBombHitContext context)
    {
        WorkRobotBehavior.ResolveWorkRobotShotAfterCommon(Ensure.NotNull(context).Enemy, State, context.Samus);
    }

    /// <summary>
    /// Departure hands Place to the species for removal. Nothing on this entity is cleared here.
    /// </summary>
    public void Leave() => Species.RemovePoweredRobot(Place);

    /// <summary>
    /// Both per-frame hooks pass Place and the shared State to the species, which does the work.
    /// This class adds no per-frame fields of its own.
    /// </summary>
    public override void RunMainAi(IEnemyAiFrame frame)
        => Species.RunWorkRobotMainAi(Place, State, frame);

    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context)
        => Species.AdvanceWorkRobotTypedAnimation(Place, State, context);

    /// <summary>
    /// The method group Recoil converts to the bomb-context overload here and to the shot-context
    /// overload below, chosen by the delegate type each factory accepts.
    /// </summary>
    protected override EnemyBombReaction OwnBombReaction =>
        this.ownBombReaction ??= WorkRobotBehavior.PoweredWorkRobotBombReaction(this.Recoil);

    protected override EnemyShotReaction OwnShotReaction =>
        this.ownShotReaction ??= WorkRobotBehavior.WorkRobotShotReaction(this.Recoil);

    /// <summary>
    /// Writes five labelled values in constructor order: first the four base arguments, read
    /// through WorkRobotEntity's argument accessors, then State. After them come this class's own
    /// fields (none), then the own fields of WorkRobotEntity and CommonParticipationEnemyEntity.
    /// Adding a constructor parameter means changing the count of 5 and inserting a matching label
    /// and value pair.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_0);
        __writer.Write(this.__StateArgument_SuperMetroid_Core_Enemies_WorkRobots_WorkRobotEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_1);
        __writer.Write(this.__StateArgument_SuperMetroid_Core_Enemies_WorkRobots_WorkRobotEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_2);
        __writer.Write(this.__StateArgument_SuperMetroid_Core_Enemies_WorkRobots_WorkRobotEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_3);
        __writer.Write(this.__StateArgument_SuperMetroid_Core_Enemies_WorkRobots_WorkRobotEntity_3());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_4);
        __writer.Write(this.State);
        this.__StateWriteOwn_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity(__writer);
        this.__StateWriteOwnAll_SuperMetroid_Core_Enemies_WorkRobots_WorkRobotEntity(__writer);
        this.__StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    /// <summary>
    /// Declares zero own fields. The two cached reactions are not written.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// State is the only child this layer reports.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity_0, this.State);
    }

    /// <summary>
    /// The base class's visit runs before this layer adds State.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        this.__StateVisit_SuperMetroid_Core_Enemies_WorkRobots_WorkRobotEntity(__visitor);
        this.__StateVisitOwn_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity(__visitor);
    }

    /// <summary>
    /// Forwards to the static registration, so the type can also be registered without an instance.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Begin gates everything below: when it returns false, this call registers nothing. Otherwise
    /// it registers the node with its writer, a reader that constructs from the graph reader, and
    /// its visitor. It then registers both Recoil overloads. Each method factory returns null for a
    /// target that is not a PoweredWorkRobotEntity, and otherwise a delegate bound to that target.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity)))
            return;
        __registry.Node<global::SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity(__writer), __reader =>
        new global::SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity(__reader, default), (global::SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_WorkRobots_PoweredWorkRobotEntity(__visitor));
        // The key names the overload by its parameter type, which keeps the two Recoil overloads
        // apart.
        __registry.Method<global::System.Action<global::SuperMetroid.Core.Enemies.EnemyBombHitContext>>("SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity::Recoil(SuperMetroid.Core.Enemies.EnemyBombHitContext)", __target => (__target as global::SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity) is {} __d ? new global::System.Action<global::SuperMetroid.Core.Enemies.EnemyBombHitContext>(__d.Recoil) : null);
        __registry.Method<global::System.Action<global::SuperMetroid.Core.Enemies.EnemyShotHitContext>>("SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity::Recoil(SuperMetroid.Core.Enemies.EnemyShotHitContext)", __target => (__target as global::SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity) is {} __d ? new global::System.Action<global::SuperMetroid.Core.Enemies.EnemyShotHitContext>(__d.Recoil) : null);
    }
}

public sealed partial class UnpoweredWorkRobotEnemyState : IStateGraphNode
{
    /// <summary>
    /// Label for Playback, the only field this state writes, reads and visits.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState_0 = new("SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEnemyState", "Playback");
    internal UnpoweredWorkRobotEnemyState(AnimationPlayback<WorkRobotSegment> playback)
    {
        this.Playback = playback;
    }


    /// <summary>
    /// Playback has a setter, so code holding this state can replace the animation without
    /// replacing the state object.
    /// </summary>
    internal AnimationPlayback<WorkRobotSegment> Playback { get; set; }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        this.__StateWriteOwn_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState(__writer);
    }

    /// <summary>
    /// Writes a count of one, the label, then the playback as a value. The reader constructor below
    /// expects exactly this sequence.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState_0);
        __writer.WriteValue(this.Playback);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState_0, this.Playback);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState(__visitor);
    }

    /// <summary>
    /// Restores a saved state. The instance is announced to the reader through Created before any
    /// field is read, and then the single labelled field is read back as
    /// AnimationPlayback&lt;WorkRobotSegment&gt;. SetsRequiredMembers tells the compiler that this
    /// constructor sets every required member.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private UnpoweredWorkRobotEnemyState(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState_0);
        this.Playback = __reader.Read<global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSegment>>();

    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Besides the node, registration covers the WorkRobotSegment enum and the
    /// AnimationPlayback&lt;WorkRobotSegment&gt; node, the types that the Playback field carries.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEnemyState)))
            return;
        __registry.Node<global::SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEnemyState>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEnemyState"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEnemyState __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState(__writer), __reader =>
        new global::SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEnemyState(__reader, default), (global::SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEnemyState __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_WorkRobots_UnpoweredWorkRobotEnemyState(__visitor));
        __registry.Enum<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSegment"));
        global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSegment>.__StateRegister(__registry);
    }
}
