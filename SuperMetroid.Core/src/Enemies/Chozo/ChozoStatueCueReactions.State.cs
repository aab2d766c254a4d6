/*
 * Describes ChozoStatueCueReactions to the state graph so the three reaction delegates can be
 * saved, restored and walked. Registration hands the registry a writer, a reader-based constructor
 * and a visitor. The writer emits the values as constructor arguments and then again as named
 * fields. The visitor reports the same three values as children.
 */
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies.Chozo;

internal sealed partial record ChozoStatueCueReactions<TContext> : IStateGraphNode
{
    /// <summary>
    /// Each reaction has two keys: the plain name labels it as a field, and the parenthesised name
    /// labels it as a constructor argument.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_0 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueReactions`1", "Footstep");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_0 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueReactions`1", "(Footstep)");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_1 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueReactions`1", "Move");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_1 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueReactions`1", "(Move)");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_2 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueReactions`1", "Signal");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_2 = new("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueReactions`1", "(Signal)");

    /// <summary>
    /// Writes the values in the order the positional record's constructor takes them (Footstep,
    /// Move, Signal), then appends the field block, so every delegate is written twice under
    /// different keys.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1(IStateGraphWriter __writer)
    {
        // Announces the count before the entries, so it must match the number of Field/Write pairs
        // that follow.
        __writer.Fields(3);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_0);
        __writer.Write(Footstep);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_1);
        __writer.Write(Move);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_2);
        __writer.Write(Signal);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1(__writer);
    }

    /// <summary>
    /// Field block written after the argument block. It uses the unparenthesised keys and has its
    /// own count of three.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_0);
        __writer.Write(Footstep);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_1);
        __writer.Write(Move);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_2);
        __writer.Write(Signal);
    }

    /// <summary>
    /// Reports each delegate as a child in the same order as the field block, so a walk over the
    /// graph reaches the reactions without writing them.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_0, Footstep);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_1, Move);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1_2, Signal);
    }

    /// <summary>
    /// The record has no base graph node, so the full visit is only its own children.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Begin returning false ends the call early. This keeps a type from being registered twice,
    /// and is also what stops recursion through self-referencing types.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ChozoStatueCueReactions<TContext>))) return;
        // The name carries TContext as a type argument, so each closed generic form is registered
        // as a separate node.
        __registry.Node<ChozoStatueCueReactions<TContext>>(
            new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueReactions`1", [typeof(TContext)]),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1(__writer),
            static __reader => new ChozoStatueCueReactions<TContext>(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCueReactions_1(__visitor));
    }

}
