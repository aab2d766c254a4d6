/*
 * Connects a fly enemy to the room's enemy interfaces by forwarding its main AI and typed
 * animation calls to FliesBehavior, together with the entity's Place and the FlyEnemyState it
 * holds. The shorter constructor builds that state with FliesBehavior.InitializeFly(place). For
 * the state graph the entity writes its constructor arguments, namely species, the base class's
 * occupant, place and common values, and the state, then its own fields, of which there are none,
 * and then the base class's own fields. Visiting covers the base class first, then state and
 * species.
 */
#nullable enable
namespace SuperMetroid.Core.Enemies.Flies;

internal sealed partial class FliesEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode
{
    private FliesBehavior species;
    /// <summary>
    /// Readonly, so the entity keeps the same FlyEnemyState object for its whole life and passes it
    /// to every AI and animation call.
    /// </summary>
    private readonly FlyEnemyState state;

    public FliesEntity(FliesBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, FlyEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        this.state = state;
    }

    /// <summary>
    /// Starts a fresh fly by deriving its initial state from the room place through
    /// FliesBehavior.InitializeFly.
    /// </summary>
    internal FliesEntity(FliesBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common)
        : this(species, occupant, place, common, FliesBehavior.InitializeFly(place))
    {
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        // The species behavior does the frame's work; the entity only supplies its Place, its
        // state and the frame.
        species.RunFliesMainAi(Place, state, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // The cue context goes unused; animation advances from Place and state alone through a
        // static call.
        FliesBehavior.AdvanceFliesTypedAnimation(Place, state);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Flies_FliesEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Five argument slots, written in the order species, occupant, place, common, state; the
        // count and order must stay in step with how the entity is read back.
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Flies_FliesEntity_0);
        __writer.Write(this.species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Flies_FliesEntity_1);
        // The occupant, place and common values come from the base class's argument accessors, in
        // the base constructor's parameter order.
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Flies_FliesEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Flies_FliesEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Flies_FliesEntity_4);
        __writer.Write(this.state);
        // Own fields come after the arguments and before the base class's own fields.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Flies_FliesEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Flies_FliesEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Zero because species and state are already written as constructor arguments above.
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Flies_FliesEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Only state and species are visited here; the base class's children were already reported
        // by the caller's first step.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Flies_FliesEntity_0, state);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Flies_FliesEntity_1, this.species);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Flies_FliesEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Flies_FliesEntity(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Flies.FliesEntity)))
        {
            return;
        }

        __registry.Node<global::SuperMetroid.Core.Enemies.Flies.FliesEntity>(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Flies.FliesEntity"),
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Flies_FliesEntity(__writer);
            },
            (__reader) => new global::SuperMetroid.Core.Enemies.Flies.FliesEntity(__reader, default(global::SuperMetroid.Core.StateGraphRestore)),
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Flies_FliesEntity(__visitor);
            },
            default);
    }

    /// <summary>
    /// Two key sets: plain names label visited children, and parenthesised names label
    /// constructor-argument slots in the written data.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FliesEntity_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FliesEntity", "state");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FliesEntity_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FliesEntity", "species");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Flies_FliesEntity_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FliesEntity", "(species)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Flies_FliesEntity_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FliesEntity", "(occupant)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Flies_FliesEntity_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FliesEntity", "(place)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Flies_FliesEntity_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FliesEntity", "(common)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Flies_FliesEntity_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FliesEntity", "(state)");
}
