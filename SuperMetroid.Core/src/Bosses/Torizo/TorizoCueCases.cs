/*
 * Holds one handler delegate per TorizoCue variant, each taking that variant plus a TContext and
 * returning a TResult, and makes the record a state graph node so the handler set can be written,
 * visited and rebuilt. Describe or __StateRegister gives the registry a name built from the
 * generic type and both type arguments, along with a writer, a reader and a visitor. The writer
 * emits the 14 handlers twice: first under parenthesised argument field names, then under plain
 * field names, both in declaration order. The visitor reports each handler as a child under its
 * plain field name.
 */
using System;

namespace SuperMetroid.Core.Bosses.Torizo;

internal sealed partial record TorizoCueCases<TContext, TResult>(
    Func<TorizoCue.Branch, TContext, TResult> Branch,
    Func<TorizoCue.Interrupt, TContext, TResult> Interrupt,
    Func<TorizoCue.Choice, TContext, TResult> Choice,
    Func<TorizoCue.LandIn, TContext, TResult> LandIn,
    Func<TorizoCue.WalkOn, TContext, TResult> WalkOn,
    Func<TorizoCue.Turn, TContext, TResult> Turn,
    Func<TorizoCue.Posture, TContext, TResult> Posture,
    Func<TorizoCue.Walk, TContext, TResult> Walk,
    Func<TorizoCue.Swipe, TContext, TResult> Swipe,
    Func<TorizoCue.LowHealthExplosions, TContext, TResult> LowHealthExplosions,
    Func<TorizoCue.SetPhase, TContext, TResult> SetPhase,
    Func<TorizoCue.ShowArtwork, TContext, TResult> ShowArtwork,
    Func<TorizoCue.Stepped, TContext, TResult> Stepped,
    Func<TorizoCue.Signal, TContext, TResult> Signal) : IStateGraphNode
{
    /// <summary>
    /// Plain field descriptors, one per positional parameter and in parameter order. They are
    /// shared by the own-field write block and the visitor, so renaming a parameter without
    /// updating its string here makes the written or visited name disagree with the property. The
    /// `2 in the type name is the CLR arity suffix for the two type parameters.
    /// </summary>
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_0 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "Branch");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_1 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "Interrupt");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_2 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "Choice");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_3 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "LandIn");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_4 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "WalkOn");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_5 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "Turn");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_6 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "Posture");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_7 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "Walk");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_8 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "Swipe");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_9 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "LowHealthExplosions");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_10 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "SetPhase");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_11 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "ShowArtwork");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_12 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "Stepped");
    static StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_13 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "Signal");
    /// <summary>
    /// Argument field descriptors use the same type name but wrap each field name in parentheses,
    /// such as "(Branch)". The parentheses keep the constructor-argument block apart from the
    /// own-field block, even though both blocks carry the same delegate values.
    /// </summary>
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_0 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(Branch)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_1 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(Interrupt)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_2 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(Choice)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_3 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(LandIn)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_4 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(WalkOn)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_5 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(Turn)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_6 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(Posture)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_7 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(Walk)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_8 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(Swipe)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_9 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(LowHealthExplosions)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_10 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(SetPhase)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_11 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(ShowArtwork)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_12 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(Stepped)");
    static StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_13 = new StateGraphField("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", "(Signal)");

    /// <summary>
    /// Writes the record in the order it is restored. Fields(14) announces the argument block, and
    /// each handler then follows as a Field/Write pair. The own-field block is appended afterwards.
    /// With all 14 handlers present, one call produces two blocks of 14, which is 28 Field/Write
    /// pairs in total.
    /// </summary>
    void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2(IStateGraphWriter __writer)
    {
        // The count passed to Fields must equal the number of Field/Write pairs that follow.
        // Adding or removing a case means changing this 14, both descriptor tables, the own-field
        // block and the visitor together.
        __writer.Fields(14);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_0);
        __writer.Write(Branch);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_1);
        __writer.Write(Interrupt);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_2);
        __writer.Write(Choice);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_3);
        __writer.Write(LandIn);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_4);
        __writer.Write(WalkOn);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_5);
        __writer.Write(Turn);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_6);
        __writer.Write(Posture);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_7);
        __writer.Write(Walk);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_8);
        __writer.Write(Swipe);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_9);
        __writer.Write(LowHealthExplosions);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_10);
        __writer.Write(SetPhase);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_11);
        __writer.Write(ShowArtwork);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_12);
        __writer.Write(Stepped);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_13);
        __writer.Write(Signal);
        // The own-field block runs only after the whole argument block. Moving this call earlier
        // would interleave the two blocks and change the order a reader sees.
        __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2(__writer);
    }

    /// <summary>
    /// Writes the same 14 delegates again, this time under their plain field names. The order
    /// matches the argument block one for one, from Branch through Signal.
    /// </summary>
    void __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2(IStateGraphWriter __writer)
    {
        // The count of 14 here is separate from the one in the argument block and must match the
        // 14 pairs below it.
        __writer.Fields(14);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_0);
        __writer.Write(Branch);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_1);
        __writer.Write(Interrupt);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_2);
        __writer.Write(Choice);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_3);
        __writer.Write(LandIn);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_4);
        __writer.Write(WalkOn);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_5);
        __writer.Write(Turn);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_6);
        __writer.Write(Posture);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_7);
        __writer.Write(Walk);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_8);
        __writer.Write(Swipe);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_9);
        __writer.Write(LowHealthExplosions);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_10);
        __writer.Write(SetPhase);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_11);
        __writer.Write(ShowArtwork);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_12);
        __writer.Write(Stepped);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_13);
        __writer.Write(Signal);
    }

    /// <summary>
    /// Reports every handler delegate to the visitor as a child, keyed by its plain field
    /// descriptor. The order is the same as the write order, so a visitor walking this node sees
    /// Branch first and Signal last.
    /// </summary>
    void __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_0, Branch);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_1, Interrupt);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_2, Choice);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_3, LandIn);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_4, WalkOn);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_5, Turn);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_6, Posture);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_7, Walk);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_8, Swipe);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_9, LowHealthExplosions);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_10, SetPhase);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_11, ShowArtwork);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_12, Stepped);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2_13, Signal);
    }

    /// <summary>
    /// This is the visit entry used by the registered visitor lambda. It does nothing beyond the
    /// own-field visit, because the record has no further children to report.
    /// </summary>
    void __StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2(__visitor);
    }

    /// <summary>
    /// The explicit interface implementation forwards to the static __StateRegister. Calling
    /// Describe on any instance therefore registers the closed generic type, not the individual
    /// instance.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers this closed generic type with the registry. Node is reached only when Begin
    /// returns true for typeof(TorizoCueCases&lt;TContext, TResult&gt;). Each distinct pair of type
    /// arguments is a separate type here, so it goes through Begin on its own.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false result from Begin ends the method before Node is called. In that case no name,
        // writer, reader or visitor is supplied for this call.
        if (!__registry.Begin(typeof(TorizoCueCases<TContext, TResult>))) {
            return;
        }
        // The StateGraphName pairs the arity-suffixed type name with typeof(TContext) and
        // typeof(TResult). This lets TorizoCueCases<int, string> and TorizoCueCases<int, bool> be
        // told apart even though both share the same base string. The last argument passed to Node
        // is null.
        __registry.Node<TorizoCueCases<TContext, TResult>>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoCueCases`2", new System.Type[] { typeof(TContext), typeof(TResult) }), (IStateGraphWriter __writer, TorizoCueCases<TContext, TResult> __value) => {
            // The writer lambda always uses the restore-order write, so the argument block comes
            // first. The reader lambda rebuilds a record by calling the constructor that takes the
            // reader and a default StateGraphRestore value.
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2(__writer);
        }, (IStateGraphReader __reader) => new TorizoCueCases<TContext, TResult>(__reader, default(StateGraphRestore)), (TorizoCueCases<TContext, TResult> __value, IStateGraphVisitor __visitor) => {
            // The visitor lambda goes through the same visit entry as any other caller, so
            // registered visits and direct visits report the same 14 children.
            __value.__StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoCueCases_2(__visitor);
        }, null);
    }
}
