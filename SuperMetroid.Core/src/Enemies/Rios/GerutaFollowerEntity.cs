/*
 * Room enemy for the Geruta follower: it holds a GerutaFollowerState that links it to a parent
 * Geruta's state and place, and it forwards each frame's AI and typed-animation step to the
 * species behavior. The internal constructor builds that follower state from the parent through
 * the behavior and then chains to the public constructor, which takes a state that already exists.
 * On save it writes five constructor arguments, including the follower state, then no own fields,
 * then the base entity's fields. Visiting reports the base children first and then the state and
 * the behavior.
 */
namespace SuperMetroid.Core.Enemies.Rios;

using SuperMetroid.Core.Animation;

/// <summary>
/// Unconditionally spawned E4C0/E50B Geruta follower. Its canonical parent is the E4E1
/// entity; lifecycle and destruction do not depend on same-frame entity iteration order.
/// </summary>
internal sealed partial class GerutaFollowerEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode
{
    /// <summary>
    /// The species behavior that runs the follower's logic; it is saved as the first constructor
    /// argument and visited under the name "species".
    /// </summary>
    private GerutaBehavior behavior;
    /// <summary>
    /// Fixed for the entity's lifetime; this is the object the AI and animation calls read and
    /// change, and it carries the parent link.
    /// </summary>
    private readonly GerutaFollowerState state;

    /// <summary>
    /// Takes a follower state that already exists, so one built elsewhere (for example on restore)
    /// can be attached without creating a new one.
    /// </summary>
    public GerutaFollowerEntity(
        GerutaBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        GerutaFollowerState state) : base(occupant, place, common)
    {
        behavior = species;
        this.state = state;
    }

    /// <summary>
    /// Builds the follower state from the follower's own place plus the parent's state and place
    /// via InitializeGerutaFollower, then delegates to the public constructor.
    /// </summary>
    internal GerutaFollowerEntity(
        GerutaBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        GerutaEnemyState parentState,
        RoomEnemyPlace parentPlace) : this(
            species, occupant, place, common, species.InitializeGerutaFollower(place, parentState, parentPlace))
    {
    }

    /// <summary>
    /// The follower's main AI is called with only its Place and its follower state.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame) => behavior.RunGerutaFollowerMainAi(Place, state);

    /// <summary>
    /// Animation uses the static follower method with the same Place and state as the main AI.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        GerutaBehavior.AdvanceGerutaFollowerTypedAnimation(Place, state);

    /// <summary>
    /// The follower state is saved as the fifth constructor argument rather than as an own field,
    /// after species, occupant, place and common.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_0);
        __writer.Write(behavior);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_4);
        __writer.Write(state);
        // Own fields follow the arguments and come before the base entity's own fields, matching
        // the layout GerutaEntity uses.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity(IStateGraphWriter __writer)
    {
        // There are no own fields because the state is already emitted as a constructor argument;
        // writing the zero count still keeps the own-field section present in the stream.
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity(IStateGraphVisitor __visitor)
    {
        // Although the state is saved as an argument, it is still reported here as a child named
        // "state", together with the behavior under "species".
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_0, (object?)state);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_1, (object?)behavior);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity(IStateGraphVisitor __visitor)
    {
        // Base children are visited first, then the follower's own.
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Only this node type is registered here, with its writer, restore factory and visitor.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity))) { return; }
        __registry.Node<global::SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity>(
            new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity"),
            static (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity(__writer); },
            static (__reader) => new global::SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity(__reader, default),
            static (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity(__visitor); });
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_0 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity", "state");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_1 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity", "species");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_0 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_1 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity", "(occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_2 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity", "(place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_3 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity", "(common)");
    /// <summary>
    /// This label marks the follower state in the argument section; the plain "state" descriptor
    /// above is used only by the visitor.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerEntity_4 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaFollowerEntity", "(state)");
}
