/*
 * Pairs one projectile or sprite actor with the turn state for that side, so the Nuclear Waffle
 * state can track and reset turns per linked actor. The actor is fixed at construction, while
 * TurnState is changed by internal code such as RestartTurns. Saving writes Actor and then
 * TurnState, and reading restores them in that same order. Each closed generic form registers
 * separately under the generic name, with its actor type as the argument.
 */
namespace SuperMetroid.Core.Enemies.Nuclear;

/// <summary>
/// Association between a Nuclear Waffle and one of its projectile or sprite actors, with that side's turn state.
/// </summary>
public sealed partial class NuclearWaffleLink<TActor> : IStateGraphNode
    where TActor : class
{
    internal NuclearWaffleLink(TActor actor)
    {
        // The actor goes through Ensure.NotNull before it is stored; TurnState starts at the
        // enum's default value until something sets it.
        Actor = Ensure.NotNull(actor, nameof(actor));
    }

    /// <summary>
    /// Gets the linked projectile or sprite actor.
    /// </summary>
    public TActor Actor { get; }

    /// <summary>
    /// Gets the turn state for this side.
    /// </summary>
    public NuclearWaffleTurnState TurnState { get; internal set; }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1(IStateGraphWriter __writer)
    {
        // Two fields, Actor then TurnState, matching the reading constructor's order.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1_0);
        __writer.Write(Actor);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1_1);
        __writer.WriteEnum(TurnState);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1(IStateGraphVisitor __visitor)
    {
        // Only Actor is reported to the visitor; TurnState is not.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1_0, Actor);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1(__visitor);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private NuclearWaffleLink(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The link is given to the reader before Actor is read, so the reader already holds it
        // while the actor is rebuilt.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1_0);
        Actor = __reader.Read<TActor>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1_1);
        TurnState = __reader.ReadEnum<NuclearWaffleTurnState>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin is checked per closed type, so the EnemyProjectile and RoomEffectActor forms each
        // register their own node.
        if (!__registry.Begin(typeof(NuclearWaffleLink<TActor>)))
        {
            return;
        }
        // The graph name is the generic definition name, with TActor passed as its single type
        // argument.
        __registry.Node<NuclearWaffleLink<TActor>>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleLink`1", new global::System.Type[] { typeof(TActor) }), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1(__writer);
        }, (__reader) =>
        {
            return new global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleLink<TActor>(__reader, default);
        }, (value, visitor) =>
        {
            value.__StateVisit_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1(visitor);
        }, default);
        // The turn enum is registered as well, since every link carries one.
        __registry.Enum<NuclearWaffleTurnState>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleTurnState", global::System.Array.Empty<global::System.Type>()), false);
    }

    /// <summary>
    /// Descriptors keyed by the generic definition name; suffixes 0 and 1 follow the write and read
    /// order.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1_0 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleLink`1", "Actor");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleLink_1_1 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleLink`1", "TurnState");
}
