/*
 * Defines the Botwoon head cues as a record hierarchy with two cases: ApplyFacingRadius, which
 * carries a CompassDirection, and Signal, which carries a BotwoonHeadCueKind.
 * BotwoonHeadCueReactions holds one delegate for each case. A caller calls React on a cue with a
 * reactions record and a context, and each case passes itself and the context to its matching
 * delegate, so a new case needs a new delegate field as well. The rest of the code ties every type
 * into the state graph: it registers names, factories and enums, writes fields in restore order
 * and visits child nodes. Registering the base type registers both cases too.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

internal abstract partial record BotwoonHeadCue : IStateGraphNode
{
    internal sealed partial record ApplyFacingRadius(CompassDirection Facing) : BotwoonHeadCue, IStateGraphNode
    {
        /// <summary>
        /// Double dispatch: the override picks the ApplyFacingRadius delegate from the reactions
        /// record and invokes it with this cue and the caller's context, so the runtime type of the
        /// cue decides which handler runs, without a switch.
        /// </summary>
        internal override void React<TContext>(BotwoonHeadCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions, "reactions").ApplyFacingRadius(this, context);

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// The new modifier hides the base's static __StateRegister, and the base version calls
        /// this one explicitly. So registering either the base or this case alone ends up here.
        /// </summary>
        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Registration goes on only when Begin returns true for this type; otherwise nothing
            // below is added.
            if (!__registry.Begin(typeof(ApplyFacingRadius)))
                return;
            // The node entry ties a non-generic name to three delegates: one writes an instance in
            // restore order, one rebuilds it through the reader constructor with a default
            // StateGraphRestore, and one walks its children.
            __registry.Node<ApplyFacingRadius>(
                new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCue+ApplyFacingRadius", Array.Empty<Type>()),
                static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius(__writer),
                static __reader => new ApplyFacingRadius(__reader, default(StateGraphRestore)),
                static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius(__visitor),
                null);
            // The enum type of Facing is registered with this case, since this node's writers emit
            // Facing through WriteEnum.
            __registry.Enum<CompassDirection>(new StateGraphName("SuperMetroid.Core.Spatial.CompassDirection", Array.Empty<Type>()), false);
        }

        /// <summary>
        /// Two descriptors for the same property: the one with the parenthesised name marks the
        /// copy written as a constructor argument, and the plain one marks the copy written as an
        /// own field.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius_0 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCue+ApplyFacingRadius", "Facing");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius_0 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCue+ApplyFacingRadius", "(Facing)");

        /// <summary>
        /// Writes three groups, each opened by a Fields count: the constructor argument, this
        /// record's own field, then the base's group, which has zero fields. So the same Facing
        /// value is written twice, first under "(Facing)" and then under "Facing".
        /// </summary>
        void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius_0);
            __writer.WriteEnum(Facing);
            __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(__writer);
        }

        void __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius_0);
            __writer.WriteEnum(Facing);
        }

        /// <summary>
        /// Empty because Facing is an enum and has no child nodes to report.
        /// </summary>
        void __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Visits the base part first and then its own part; both are empty, so a visitor gets no
        /// children from this case.
        /// </summary>
        void __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_ApplyFacingRadius(__visitor);
        }
    }

    internal sealed partial record Signal(BotwoonHeadCueKind Kind) : BotwoonHeadCue, IStateGraphNode
    {
        /// <summary>
        /// Same dispatch as ApplyFacingRadius, but it invokes the Signal delegate instead.
        /// </summary>
        internal override void React<TContext>(BotwoonHeadCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions, "reactions").Signal(this, context);

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// Same pattern as ApplyFacingRadius, with BotwoonHeadCueKind registered as the enum this
        /// case writes.
        /// </summary>
        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Signal)))
                return;
            __registry.Node<Signal>(
                new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCue+Signal", Array.Empty<Type>()),
                static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal(__writer),
                static __reader => new Signal(__reader, default(StateGraphRestore)),
                static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal(__visitor),
                null);
            __registry.Enum<BotwoonHeadCueKind>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCueKind", Array.Empty<Type>()), false);
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal_0 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCue+Signal", "Kind");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal_0 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCue+Signal", "(Kind)");

        /// <summary>
        /// Writes Kind once under "(Kind)" as a constructor argument and again under "Kind" as an
        /// own field, then closes with the base's empty group.
        /// </summary>
        void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal_0);
            __writer.WriteEnum(Kind);
            __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(__writer);
        }

        void __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal_0);
            __writer.WriteEnum(Kind);
        }

        void __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Both visit steps are empty, so a Signal cue reports no children.
        /// </summary>
        void __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue_Signal(__visitor);
        }
    }

    /// <summary>
    /// A private constructor means only types nested inside BotwoonHeadCue can derive from it,
    /// which limits the cases to the nested records.
    /// </summary>
    private BotwoonHeadCue()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets this restore constructor be called without an object initializer.
    /// It reports the new instance to the reader through Created, then reads the base's field
    /// count, which is zero.
    /// </summary>
    [SetsRequiredMembers]
    protected BotwoonHeadCue(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    /// <summary>
    /// Each case overrides this to invoke exactly one delegate of the reactions record.
    /// </summary>
    internal abstract void React<TContext>(BotwoonHeadCueReactions<TContext> reactions, TContext context);

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
        __StateRegister(__registry);

    /// <summary>
    /// The base is registered only by name, with no Node entry and so no factory or writer of its
    /// own. Each nested case is then registered, and each case registers its enum type.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(BotwoonHeadCue)))
            return;
        __registry.Name(typeof(BotwoonHeadCue), new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCue", Array.Empty<Type>()));
        ApplyFacingRadius.__StateRegister(__registry);
        Signal.__StateRegister(__registry);
    }

    /// <summary>
    /// The base part of restore-order writing is a single empty field group, because the base
    /// declares no fields.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Each case's restore-order writer calls this last, so the stream ends with the base's empty
    /// field group.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Each case calls this before its own visit step; it adds nothing because the base has no
    /// children.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(__visitor);
    }

    /// <summary>
    /// On restore, reads the base's empty field group, matching the Fields(0) on the write side.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCue(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }
}

internal sealed partial record BotwoonHeadCueReactions<TContext>(
    Action<BotwoonHeadCue.ApplyFacingRadius, TContext> ApplyFacingRadius,
    Action<BotwoonHeadCue.Signal, TContext> Signal) : IStateGraphNode
{
    /// <summary>
    /// Lets a registry reach the static registration through any instance of the reactions record.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin receives the closed generic type, for example BotwoonHeadCueReactions<int> when
        // TContext is int. The name below pairs the open name ending in `1 with typeof(TContext).
        if (!__registry.Begin(typeof(BotwoonHeadCueReactions<TContext>)))
            return;
        // No enum is registered here, because both members are delegates and are written with
        // Write rather than WriteEnum.
        __registry.Node<BotwoonHeadCueReactions<TContext>>(
            new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCueReactions`1", new[] { typeof(TContext) }),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1(__writer),
            static __reader => new BotwoonHeadCueReactions<TContext>(__reader, default(StateGraphRestore)),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1(__visitor),
            null);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1_0 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCueReactions`1", "ApplyFacingRadius");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1_1 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCueReactions`1", "Signal");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1_0 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCueReactions`1", "(ApplyFacingRadius)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1_1 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCueReactions`1", "(Signal)");

    /// <summary>
    /// Writes both delegates first as constructor arguments, then again as own fields. There is no
    /// base group because this record derives from no other record.
    /// </summary>
    void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1_0);
        __writer.Write(ApplyFacingRadius);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1_1);
        __writer.Write(Signal);
        __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1(__writer);
    }

    void __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1_0);
        __writer.Write(ApplyFacingRadius);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1_1);
        __writer.Write(Signal);
    }

    /// <summary>
    /// Unlike the cue cases, both delegates are reported as children, first ApplyFacingRadius and
    /// then Signal, so a visitor walking a reactions record reaches its handlers.
    /// </summary>
    void __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1_0, ApplyFacingRadius);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1_1, Signal);
    }

    void __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonHeadCueReactions_1(__visitor);
    }
}
