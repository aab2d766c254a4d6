/*
 * Gives PuyoEntity its state-graph saving, visiting and registration. Saving writes six
 * constructor arguments in order: species, then the occupant, place and common values supplied by
 * CommonParticipationEnemyEntity helpers, then settings and state. After those come this class's
 * own field block, which is empty, and then the base class's own fields. Visiting walks the base
 * class first, then Settings, state and species. The registered read delegate rebuilds the entity
 * through a reader constructor with a default StateGraphRestore.
 */
using SuperMetroid.Core.Animation;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Puyo;

internal sealed partial class PuyoEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode
{
    /// <summary>
    /// Species behavior that runs the main AI; it is the first constructor argument written.
    /// </summary>
    private PuyoBehavior species;

    /// <summary>
    /// One state object per entity, passed to PuyoBehavior on every main AI and animation call.
    /// </summary>
    private readonly PuyoEnemyState state;

    /// <summary>
    /// These named-field descriptors are used only when visiting children.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_0 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEntity", "Settings");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_1 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEntity", "state");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_2 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEntity", "species");

    /// <summary>
    /// Descriptors with parenthesized names label the six constructor arguments, and their numbers
    /// follow the order the arguments are written.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_0 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEntity", "(species)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_1 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEntity", "(occupant)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_2 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEntity", "(place)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_3 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEntity", "(common)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_4 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEntity", "(settings)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_5 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEntity", "(state)");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Puyo_PuyoEntity(IStateGraphWriter __writer)
    {
        // Six matches the six argument slots that follow; the occupant, place and common values
        // come from base-class helpers, not from fields of this class.
        __writer.Fields(6);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_0);
        __writer.Write(species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_4);
        __writer.Write(Settings);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_5);
        __writer.Write(state);
        // After the arguments, this class writes its own field block and then the base class's
        // fields, in that order.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Puyo_PuyoEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Puyo_PuyoEntity(IStateGraphWriter __writer)
    {
        // This class keeps no fields of its own beyond the constructor arguments, so the count is
        // zero.
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Puyo_PuyoEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_0, Settings);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_1, state);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEntity_2, species);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Puyo_PuyoEntity(IStateGraphVisitor __visitor)
    {
        // Base-class children are visited before this class's Settings, state and species.
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Puyo_PuyoEntity(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Returns at once when Begin reports false, which skips the node registration.
        if (!__registry.Begin(typeof(PuyoEntity)))
            return;

        __registry.Node<PuyoEntity>(
            new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoEntity"),
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Puyo_PuyoEntity(__writer);
            },
            (__reader) =>
            {
                // Reading always creates a new entity through the reader constructor with a
                // default StateGraphRestore.
                return new PuyoEntity(__reader, default(StateGraphRestore));
            },
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Puyo_PuyoEntity(__visitor);
            }
        );
    }
}
