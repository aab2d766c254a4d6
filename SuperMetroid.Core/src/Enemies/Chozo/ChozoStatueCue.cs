/*
 * Defines three cue records for a Chozo statue: Footstep carries an int offset, Move carries a
 * carry step, and Signal carries a kind. React lets callers branch on a cue by passing it, with a
 * context of the caller's choice, to the matching method of a ChozoStatueCueReactions object. The
 * rest ties the cues into the state graph. The static __StateRegister chain names the base type
 * and then registers each case with a writer, a factory built on the reader, and a visitor; Signal
 * also registers its enum. Writing a case emits its value under an argument field, then again
 * under its property field, then the base's empty field block.
 */
namespace SuperMetroid.Core.Enemies.Chozo;

using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

internal abstract partial record ChozoStatueCue
    : IStateGraphNode
{
    /// <summary>
    /// Private, so code outside this record cannot chain to it; the nested case records reach it
    /// from their positional constructors.
    /// </summary>
    private ChozoStatueCue()
    {
    }

    /// <summary>
    /// Registers the base name and then every case, so describing any cue registers the whole
    /// family.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, this call registers neither the base name nor any case.
        if (!__registry.Begin(typeof(ChozoStatueCue)))
        {
            return;
        }

        // The base gets only a name with no type arguments; it registers no node, writer or
        // factory of its own.
        __registry.Name(
            typeof(ChozoStatueCue),
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue",
                Array.Empty<Type>()));

        // Each case repeats the Begin guard for its own type before adding its node.
        Footstep.__StateRegister(__registry);
        Move.__StateRegister(__registry);
        Signal.__StateRegister(__registry);
    }

    /// <summary>
    /// Each case re-implements this, so a case instance runs its own registration rather than this
    /// one.
    /// </summary>
    void IStateGraphNode.Describe(
        IStateGraphRegistry __registry) =>
        __StateRegister(__registry);

    /// <summary>
    /// Double dispatch: each case overrides this to call the reactions method named after it,
    /// passing itself and the context unchanged, so callers get per-case handling without type
    /// tests.
    /// </summary>
    internal abstract void React<TContext>(
        ChozoStatueCueReactions<TContext> reactions,
        TContext context);

    /// <summary>
    /// The base adds only its own empty field block to the restore-order write.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue(
        IStateGraphWriter __writer) =>
        __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue
            (__writer);

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue(
        IStateGraphWriter __writer)
    {
        // Declares zero fields because the base record holds no state of its own.
        __writer.Fields(0);
    }

    /// <summary>
    /// Every case's restore-order writer calls this last, which closes the record with an empty
    /// base block.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue(
        IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Visits nothing, since the base has no fields.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue(
        IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Each case's visit method calls this before its own visit.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue(
        IStateGraphVisitor __visitor) =>
        __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue
            (__visitor);

    /// <summary>
    /// Reads a zero-field block, matching what the base writers emit.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue(
        IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    /// <summary>
    /// Restore constructor that the cases' reader factories reach. SetsRequiredMembers tells the
    /// compiler that callers of this constructor need not set required members.
    /// </summary>
    [SetsRequiredMembers]
    protected ChozoStatueCue(
        IStateGraphReader __reader,
        StateGraphRestore __restore)
    {
        // Created runs before any field data is read, so the reader has the new instance before it
        // consumes this record's fields.
        __reader.Created(this);
        __reader.Fields(0);
    }

    internal sealed partial record Footstep(
        int OffsetX)
        : ChozoStatueCue, IStateGraphNode
    {
        /// <summary>
        /// The new modifier hides the base's static __StateRegister; the base calls this one
        /// directly after naming itself.
        /// </summary>
        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Footstep)))
            {
                return;
            }

            // Registers three delegates under the nested-type name. The writer emits the
            // restore-order layout, the factory builds through the reader constructor with a
            // default StateGraphRestore, and the visitor runs the case's visit chain.
            __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue+Footstep", Array.Empty<Type>()), static (IStateGraphWriter __writer, Footstep __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep(__writer);
            }, static (IStateGraphReader __reader) => new Footstep(__reader, default), static (Footstep __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep(__visitor));
        }

        void IStateGraphNode.Describe(
            IStateGraphRegistry __registry) =>
            __StateRegister(__registry);

        /// <summary>
        /// Ensure.NotNull is applied to reactions, and its result receives the Footstep call with
        /// this cue and the context.
        /// </summary>
        internal override void React<TContext>(
            ChozoStatueCueReactions<TContext>
                reactions,
            TContext context) =>
            Ensure.NotNull(
                    reactions, nameof(reactions))
                .Footstep(this, context);

        /// <summary>
        /// Example with OffsetX = 3: a one-field block holding 3 under "(OffsetX)", then a
        /// one-field block holding 3 under "OffsetX", then the empty base block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep(
            IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep_0);
            __writer.WriteScalar(
                this.OffsetX);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue
                (__writer);
        }

        /// <summary>
        /// Writes OffsetX as a scalar under its property key, forming the case's own block.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep(
            IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep_0);
            __writer.WriteScalar(
                this.OffsetX);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep(
            IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Runs the base visit first and then the case's visit; both are empty, so visiting a
        /// Footstep passes nothing to the visitor.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep(
            IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep(__visitor);
        }

        /// <summary>
        /// Key for the OffsetX property block.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep_0 = new StateGraphField("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue+Footstep", "OffsetX");

        /// <summary>
        /// Parenthesised key for the argument block, which the restore-order writer emits first.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Footstep_0 = new StateGraphField("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue+Footstep", "(OffsetX)");
    }

    internal sealed partial record Move(
        ChozoCarryStep Step)
        : ChozoStatueCue, IStateGraphNode
    {
        /// <summary>
        /// Follows the same registration pattern as Footstep, for the Move case.
        /// </summary>
        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Move)))
            {
                return;
            }

            __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue+Move", Array.Empty<Type>()), static (IStateGraphWriter __writer, Move __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move(__writer);
            }, static (IStateGraphReader __reader) => new Move(__reader, default), static (Move __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move(__visitor));
        }

        void IStateGraphNode.Describe(
            IStateGraphRegistry __registry) =>
            __StateRegister(__registry);

        /// <summary>
        /// Sends this cue and the context to the reactions object's Move method.
        /// </summary>
        internal override void React<TContext>(
            ChozoStatueCueReactions<TContext>
                reactions,
            TContext context) =>
            Ensure.NotNull(
                    reactions, nameof(reactions))
                .Move(this, context);

        /// <summary>
        /// Uses the same three-block layout as Footstep, but Step is a ChozoCarryStep and goes
        /// through WriteValue rather than WriteScalar.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move(
            IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move_0);
            __writer.WriteValue(
                this.Step);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue
                (__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move(
            IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move_0);
            __writer.WriteValue(
                this.Step);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move(
            IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Neither visit step hands Step to the visitor.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move(
            IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move(__visitor);
        }

        /// <summary>
        /// Plain key for the Step property block; the parenthesised key below marks the argument
        /// block.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move_0 = new StateGraphField("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue+Move", "Step");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Move_0 = new StateGraphField("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue+Move", "(Step)");
    }

    internal sealed partial record Signal(
        ChozoStatueCueKind Kind)
        : ChozoStatueCue, IStateGraphNode
    {
        /// <summary>
        /// Unlike the other cases, this also registers ChozoStatueCueKind, the type of the value
        /// Signal writes.
        /// </summary>
        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Signal)))
            {
                return;
            }

            __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue+Signal", Array.Empty<Type>()), static (IStateGraphWriter __writer, Signal __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal(__writer);
            }, static (IStateGraphReader __reader) => new Signal(__reader, default), static (Signal __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal(__visitor));
            // Runs after the node is added, and only when Begin for Signal returned true.
            __registry.Enum<ChozoStatueCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueKind", Array.Empty<Type>()), false);
        }

        void IStateGraphNode.Describe(
            IStateGraphRegistry __registry) =>
            __StateRegister(__registry);

        /// <summary>
        /// Sends this cue and the context to the reactions object's Signal method.
        /// </summary>
        internal override void React<TContext>(
            ChozoStatueCueReactions<TContext>
                reactions,
            TContext context) =>
            Ensure.NotNull(
                    reactions, nameof(reactions))
                .Signal(this, context);

        /// <summary>
        /// Uses the same three-block layout as the other cases, with Kind as the single value.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal(
            IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal_0);
            // Kind is written through WriteEnum in both blocks, matching the enum registered in
            // __StateRegister.
            __writer.WriteEnum(
                this.Kind);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue
                (__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal(
            IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal_0);
            __writer.WriteEnum(
                this.Kind);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal(
            IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Runs the base visit and then Signal's own; neither touches Kind.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal(
            IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal(__visitor);
        }

        /// <summary>
        /// Plain key for the Kind property block; the parenthesised key below marks the argument
        /// block.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal_0 = new StateGraphField("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue+Signal", "Kind");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Chozo_ChozoStatueCue_Signal_0 = new StateGraphField("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue+Signal", "(Kind)");
    }
}
