/*
 * Represents the result of matching against Samus pose transitions as one of three cases: a
 * Matched wrapper around a chosen SamusPoseTransition, the shared Exhausted instance, or the
 * shared NoTransitions instance. Matched values are interned through Accepting in a static
 * concurrent dictionary keyed by transition, so equal transitions share one instance, and Mirrored
 * goes through the same path after flipping the prospective pose. The rest of the type plugs every
 * case into a state-graph system: registration records names, write and read callbacks, visitors
 * and a catalog of the static members, and writers and readers must agree on the same sequence of
 * field counts at each level.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace SuperMetroid.Core.Samus.Poses;

internal abstract partial record SamusPoseInputMatch : IStateGraphNode
{
    /// <summary>
    /// Shared instance for the case where conditions were present but yielded no Matched;
    /// Transition is null here while HasConditions is true.
    /// </summary>
    internal static SamusPoseInputMatch Exhausted { get; } = new ConditionsExhausted();
    /// <summary>
    /// Shared instance for the EmptyList case, the only case for which HasConditions is false.
    /// </summary>
    internal static SamusPoseInputMatch NoTransitions { get; } = new EmptyList();

    /// <summary>
    /// Intern table for Matched results, keyed by transition equality; entries are only added,
    /// never removed, so it grows with each distinct transition passed to Accepting.
    /// </summary>
    private static readonly ConcurrentDictionary<SamusPoseTransition, SamusPoseInputMatch> MatchedChoices = new();

    /// <summary>
    /// Evaluated as part of this type's static initialization, so the type is marked with the
    /// catalog-initialization tracker as a side effect of first touching its statics.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusPoseInputMatch));

    /// <summary>
    /// Parameterless private constructor, reachable only from the nested records; it is what their
    /// ordinary constructors and the Matched primary constructor chain to.
    /// </summary>
    private SamusPoseInputMatch()
    {
    }

    /// <summary>
    /// Yields the wrapped choice only for Matched; Exhausted and NoTransitions both give null, so
    /// callers need HasConditions to tell those two apart.
    /// </summary>
    internal SamusPoseTransition? Transition => this is Matched { Choice: var choice } ? choice : null;
    internal bool HasConditions => this is not EmptyList;

    /// <summary>
    /// Returns a left-right mirrored version of a match, leaving the non-Matched cases untouched
    /// because they carry no pose.
    /// </summary>
    internal SamusPoseInputMatch Mirrored()
    {
        if (this is not Matched { Choice: var choice })
        {
            return this;
        }

        // The with-expression copies every other member of the transition and replaces only
        // ProspectivePose with its mirror from SamusPoseMirror.Of.
        choice = choice with { ProspectivePose = SamusPoseMirror.Of(choice.ProspectivePose) };

        // Goes through Accepting instead of new Matched so the mirrored result is interned too:
        // mirroring the same transition twice returns the same instance.
        return Accepting(choice);
    }

    /// <summary>
    /// GetOrAdd returns the stored Matched for an equal transition if one exists; under a race the
    /// factory may run more than once, but only one instance is kept and returned to all callers.
    /// </summary>
    internal static SamusPoseInputMatch Accepting(SamusPoseTransition choice) =>
        MatchedChoices.GetOrAdd(choice, static made => new Matched(made));

    internal sealed partial record Matched(SamusPoseTransition Choice) : SamusPoseInputMatch, IStateGraphNode
    {
        /// <summary>
        /// Field descriptor for the Choice member as written by the own-fields step.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched_0 =
            new StateGraphField(@"SuperMetroid.Core.Samus.Poses.SamusPoseInputMatch+Matched", "Choice");
        /// <summary>
        /// Separate descriptor, named with parentheses, for Choice when it is written as the
        /// constructor argument at the start of the restore order.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched_0 =
            new StateGraphField(@"SuperMetroid.Core.Samus.Poses.SamusPoseInputMatch+Matched", "(Choice)");

        public void Deconstruct(out SamusPoseTransition Choice) => Choice = this.Choice;

        /// <summary>
        /// Write order for a Matched: a one-field block holding Choice as constructor argument,
        /// then a one-field block holding Choice as a member, then a zero-field block for the base
        /// level; a reader must consume the same three blocks in this order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched_0);
            __writer.WriteValue<SamusPoseTransition>(Choice);
            __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched_0);
            __writer.WriteValue<SamusPoseTransition>(Choice);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched(IStateGraphVisitor __visitor)
        {
            // Hands Choice to the visitor as a child, so graph traversal continues into the
            // transition; the other cases report no children.
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched_0, Choice);
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            // Begin returning false means this type was already registered with this registry,
            // which stops duplicate and recursive registration.
            if (!__registry.Begin(typeof(Matched)))
            {
                return;
            }

            // Supplies the display name, the writer, a reader factory that builds a Matched from
            // the reader and the visitor callback.
            __registry.Node<Matched>(
                new StateGraphName(@"SuperMetroid.Core.Samus.Poses.SamusPoseInputMatch+Matched"),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched(__writer),
                __reader => new Matched(__reader, default(StateGraphRestore)),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_Matched(__visitor),
                null);
        }
    }

    private sealed partial record ConditionsExhausted : SamusPoseInputMatch, IStateGraphNode
    {
        public ConditionsExhausted()
        {
        }

        [SetsRequiredMembers]
        private ConditionsExhausted(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            // Announces the instance to the reader before consuming its own field count; the base
            // constructor already did the same for the base level.
            __reader.Created(this);
            // Together with the base constructor this consumes two zero-field blocks, matching the
            // base block and own block written by the restore-order method below.
            __reader.Fields(0);
        }

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_ConditionsExhausted(IStateGraphWriter __writer)
        {
            // Base level first, then this level, both empty: the same order the reader constructor
            // consumes them in.
            __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(__writer);
            __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_ConditionsExhausted(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_ConditionsExhausted(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_ConditionsExhausted(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_ConditionsExhausted(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_ConditionsExhausted(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(ConditionsExhausted)))
            {
                return;
            }

            __registry.Node<ConditionsExhausted>(
                new StateGraphName(@"SuperMetroid.Core.Samus.Poses.SamusPoseInputMatch+ConditionsExhausted"),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_ConditionsExhausted(__writer),
                __reader => new ConditionsExhausted(__reader, default(StateGraphRestore)),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_ConditionsExhausted(__visitor),
                null);
        }
    }

    private sealed partial record EmptyList : SamusPoseInputMatch, IStateGraphNode
    {
        public EmptyList()
        {
        }

        [SetsRequiredMembers]
        private EmptyList(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            // Same sequence as ConditionsExhausted: the base constructor consumes the base block,
            // then this level's empty block is consumed here.
            __reader.Created(this);
            __reader.Fields(0);
        }

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_EmptyList(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(__writer);
            __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_EmptyList(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_EmptyList(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_EmptyList(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_EmptyList(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_EmptyList(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(EmptyList)))
            {
                return;
            }

            __registry.Node<EmptyList>(
                new StateGraphName(@"SuperMetroid.Core.Samus.Poses.SamusPoseInputMatch+EmptyList"),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_EmptyList(__writer),
                __reader => new EmptyList(__reader, default(StateGraphRestore)),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch_EmptyList(__visitor),
                null);
        }
    }

    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Written by Matched after its own fields as the trailing base-level block; it is always empty
    /// because the base record has no fields.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Poses_SamusPoseInputMatch(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    [SetsRequiredMembers]
    protected SamusPoseInputMatch(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Created is reported before Fields, so the instance is known to the reader before any of
        // its field data is read.
        __reader.Created(this);
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Guards the whole registration, including the nested cases, against running twice for one
        // registry.
        if (!__registry.Begin(typeof(SamusPoseInputMatch)))
        {
            return;
        }

        __registry.Name(typeof(SamusPoseInputMatch), new StateGraphName(@"SuperMetroid.Core.Samus.Poses.SamusPoseInputMatch"));
        __registry.ConcurrentDictionary<SamusPoseTransition, SamusPoseInputMatch>();
        // Each nested case registers itself; their own Begin checks make repeat calls harmless.
        Matched.__StateRegister(__registry);
        ConditionsExhausted.__StateRegister(__registry);
        EmptyList.__StateRegister(__registry);
        __registry.ConcurrentDictionary<SamusPoseTransition, SamusPoseInputMatch>();
        // Catalog entries use getters, so the registry reads the current value of each static
        // member whenever it calls them, including the live contents of MatchedChoices.
        __registry.Catalog(
            typeof(SamusPoseInputMatch),
            new StateGraphName(@"SuperMetroid.Core.Samus.Poses.SamusPoseInputMatch"),
            new StateGraphCatalogMember[]
            {
                new StateGraphCatalogMember(nameof(Exhausted), () => Exhausted),
                new StateGraphCatalogMember(nameof(MatchedChoices), () => MatchedChoices),
                new StateGraphCatalogMember(nameof(NoTransitions), () => NoTransitions),
            });
    }

    public override string ToString()
    {
        StringBuilder builder = new();

        builder.Append(nameof(SamusPoseInputMatch));
        builder.Append(" { ");

        // A space is appended only when PrintMembers reports it wrote something, keeping the
        // braces balanced with single spaces.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    /// <summary>
    /// The base level has no members to print and returns false, so a call that reaches only this
    /// level produces "SamusPoseInputMatch { }".
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        return false;
    }
}
