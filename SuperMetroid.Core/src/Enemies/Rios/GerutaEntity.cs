/*
 * Room enemy for a Geruta: it owns one GerutaEnemyState built by the species behavior and forwards
 * each frame's main AI and typed-animation step to that behavior, passing its Place and State. On
 * save it first writes the four constructor arguments (species, occupant, place, common), then its
 * own State field, then the base entity's fields. Visiting reports the base entity's children
 * first and then State and the behavior. Registration records only this node type.
 */
namespace SuperMetroid.Core.Enemies.Rios;

using SuperMetroid.Core.Animation;

/// <summary>Canonical E497/E4E1, one lower-hostility but 28-HP Geruta.</summary>
internal sealed partial class GerutaEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode
{
    /// <summary>
    /// Created once in the constructor and never replaced, so the AI and animation calls always
    /// work on the same state object.
    /// </summary>
    internal GerutaEnemyState State { get; }
    /// <summary>
    /// The species behavior that runs this enemy's logic; it is saved as the first constructor
    /// argument and visited under the name "species".
    /// </summary>
    private GerutaBehavior behavior;

    public GerutaEntity(
        GerutaBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) : base(occupant, place, common)
    {
        behavior = species;
        // InitializeGeruta takes no arguments, so the starting state never depends on the
        // occupant, place or common data passed in.
        State = GerutaBehavior.InitializeGeruta();
    }

    /// <summary>
    /// Main AI receives the entity's Place, its State and the frame, so position and private state
    /// are updated together in one call.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame) => behavior.RunGerutaMainAi(Place, State, frame);

    /// <summary>
    /// Animation is advanced by a static behavior method that takes only Place and State.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        GerutaBehavior.AdvanceGerutaTypedAnimation(Place, State);

    /// <summary>
    /// Writes the constructor inputs first under the parenthesized argument labels, then this
    /// type's own field, then the base entity's own fields; this sequence is the restore order for
    /// the node.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_0);
        __writer.Write(behavior);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_1);
        // The three base accessors supply occupant, place and common, in the order of the argument
        // labels (occupant), (place) and (common).
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaEntity(IStateGraphWriter __writer)
    {
        // State is the only own field; the behavior is already written above as the species
        // argument.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_0);
        __writer.Write(State);
    }

    /// <summary>
    /// Reports State and the behavior as children; the behavior appears under the name "species".
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_0, (object?)State);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_1, (object?)behavior);
    }

    /// <summary>
    /// Base children are visited before this type's own children.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaEntity(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaEntity(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returning false ends registration here; only this node type is registered, with
        // its writer, restore factory and visitor.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Rios.GerutaEntity))) { return; }
        __registry.Node<global::SuperMetroid.Core.Enemies.Rios.GerutaEntity>(
            new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaEntity"),
            static (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaEntity(__writer); },
            static (__reader) => new global::SuperMetroid.Core.Enemies.Rios.GerutaEntity(__reader, default),
            static (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaEntity(__visitor); });
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_0 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEntity", "State");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_1 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEntity", "species");
    /// <summary>
    /// Argument labels are parenthesized, which keeps them apart from the plain own-field names
    /// "State" and "species".
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_0 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEntity", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_1 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEntity", "(occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_2 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEntity", "(place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaEntity_3 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEntity", "(common)");
}
