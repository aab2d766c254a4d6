/*
 * Describes ChozoStatueEntity to the state graph. The six values its full constructor needs are
 * written in parameter order, followed by an empty own-field block and the base class's fields. A
 * reader-based constructor rebuilds the entity. Visiting walks the base class first, then
 * settings, state and species.
 */
using System;


using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies.Chozo;

internal sealed partial class ChozoStatueEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode
{
    /// <summary>
    /// Argument keys name constructor parameters; field keys name members. Their numeric suffixes
    /// do not line up: argument 0 is "(species)" while field 0 is "Settings".
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_0 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity", "Settings");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_0 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity", "(species)");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_1 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity", "state");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_1 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity", "(occupant)");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_2 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity", "species");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_2 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity", "(place)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_3 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity", "(common)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_4 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity", "(settings)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_5 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity", "(state)");

    /// <summary>
    /// The order matches the public constructor: species, occupant, place, common, settings, state.
    /// Occupant, place and common come from base-class accessors. State is written as it is now, so
    /// a restore never calls InitializeChozoStatue again.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(6);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_0);
        __writer.Write(species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_4);
        __writer.Write(Settings);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_5);
        __writer.Write(state);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity(__writer);
        // The base class's own fields follow the subclass block, so a reader has to consume them
        // in that same order.
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity(IStateGraphWriter __writer)
    {
        // Zero because everything the entity holds is already captured in the argument block.
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_0, Settings);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_1, state);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity_2, species);
    }

    /// <summary>
    /// The base class is visited before the subclass, so visitors see inherited children first.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// The registry calls Begin first and returns early if it yields false, so repeated
    /// registration does nothing. Rebuilding goes through a constructor that takes the reader.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ChozoStatueEntity))) return;
        __registry.Node<ChozoStatueEntity>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity", Array.Empty<Type>()),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity(__writer),
            static __reader => new ChozoStatueEntity(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueEntity(__visitor));
    }

}
