/*
 * Models the Ceres getaway flight as three record states: Waiting (the catalogued NotBegun value),
 * Flying (holds a ListStep position on CeresRidleyGetawayCurve.Steps) and Flown. Begun starts
 * Flying at the curve's first sample. Flying.Following returns a new value for the next sample, or
 * Flown once the current step has no successor, so no instance changes. The rest connects each
 * state to a state-graph registry: registration names each type and supplies writer, reader and
 * visitor delegates, and the write, visit and restore helpers run base then subtype blocks. Only
 * Flying stores data, its Step.
 */
using System.Collections.Immutable;
using System.Linq;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Ridley's Ceres Getaway flight arc, walking a <see cref="ListStep{RidleyGetawayStep}"/> chain — the
/// state-graph structure-sharing shape. The arc is fixed and linear, so a run steps from the first sample to
/// the last rather than looping.
/// </summary>
/// <remarks>
/// <para>
/// Each <see cref="Flying"/> carries the remaining arc as a <c>Following</c> chain: stepping yields a new
/// value (the received node is immutable).
/// </para>
/// </remarks>
public abstract partial record CeresGetawayFlight : IStateGraphNode
{
    /// <summary>
    /// The nested states reach this parameterless constructor; Flying reaches it through its
    /// primary constructor.
    /// </summary>
    private CeresGetawayFlight()
    {
    }

    /// <summary>The catalog value before the getaway begins.</summary>
    public static CeresGetawayFlight NotBegun { get; } = new Waiting();

    /// <summary>
    /// Evaluated with the type's static initializers, so the first use of CeresGetawayFlight passes
    /// its type to StateGraphCatalogInitializations.Mark.
    /// </summary>
    private static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(typeof(CeresGetawayFlight));

    /// <summary>The begun value: the getaway flies from the arc's first sample.</summary>
    internal static CeresGetawayFlight Begun =>
        new Flying(ListStep<CeresRidleyGetawayStep>.FirstOf(CeresRidleyGetawayCurve.Steps));

    /// <summary>
    /// The base record describes itself through the same static registration that the subtypes
    /// reach.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration continues only when Begin returns true for this type; otherwise the method
        // returns before naming, cataloguing or registering subtypes.
        if (!__registry.Begin(typeof(CeresGetawayFlight))) return;
        __registry.Name(
            typeof(CeresGetawayFlight),
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresGetawayFlight"));
        // All three subtypes are registered so that any state a flight value holds has a writer,
        // reader and visitor.
        Waiting.__StateRegister(__registry);
        Flying.__StateRegister(__registry);
        Flown.__StateRegister(__registry);
        // The catalog entry "NotBegun" uses a delegate that returns the static NotBegun instance
        // itself, not a new Waiting.
        __registry.Catalog(
            typeof(CeresGetawayFlight),
            new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresGetawayFlight"),
            new[] { new StateGraphCatalogMember("NotBegun", () => NotBegun) });
    }

    /// <summary>
    /// Writes the getaway flight's own fields — its own body, not flattened, so a containing node
    /// (CeresRidleyProgram) decodes the same shared flight value rather than a private copy.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(
        IStateGraphWriter __writer) =>
        __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(__writer);

    protected void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(IStateGraphWriter __writer)
    {
        // The base record has no fields, so its own block is an empty field count.
        __writer.Fields(0);
    }

    /// <summary>
    /// Flying writes this empty base block after its own fields.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(
        IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(
        IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(
        IStateGraphVisitor __visitor) =>
        __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(__visitor);

    /// <summary>
    /// Reads the base's zero field count. It must match the zero written by the write helpers.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(
        IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    /// <summary>
    /// Subtype reader constructors run this first. The reader is notified of the instance and then
    /// reads the base's zero count, before the subtype repeats Created and reads its own count.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected CeresGetawayFlight(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
        {
        }
    }

    /// <summary>The getaway before it begins — the catalog's <see cref="NotBegun"/> value.</summary>
    public sealed partial record Waiting : CeresGetawayFlight, IStateGraphNode
    {
        /// <summary>
        /// Creates the NotBegun value. Its only shown state is its type.
        /// </summary>
        public Waiting() : base()
        {
        }

        /// <summary>
        /// Writes two empty field counts, first the base's and then Waiting's own. The reader
        /// constructor reads them in the same order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Waiting(
            IStateGraphWriter __writer)
        {
            base.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(__writer);
            __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Waiting(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Waiting(
            IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Waiting(
            IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Visits the base and then Waiting. Both have no children, so a visitor finds nothing
        /// below a Waiting node.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Waiting(
            IStateGraphVisitor __visitor)
        {
            base.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Waiting(__visitor);
        }

        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private Waiting(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
            {
            }
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
            __StateRegister(__registry);

        /// <summary>
        /// The new modifier hides the base's static __StateRegister, so Waiting.__StateRegister
        /// registers only this subtype.
        /// </summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Waiting))) return;
            // Supplies three delegates: one writes in restore order, one rebuilds through the
            // reader constructor with a default StateGraphRestore, and one walks children.
            __registry.Node<Waiting>(
                new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresGetawayFlight+Waiting"),
                (__writer, __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Waiting(__writer);
                },
                (__reader) => new Waiting(__reader, default),
                (__value, __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Waiting(__visitor);
                });
        }
    }

    /// <summary>One arc sample; <c>Following</c> steps to the next, <see cref="Flown"/> at the arc's end.</summary>
    /// <param name="Step">The arc sample this run plays next.</param>
    public sealed partial record Flying(ListStep<CeresRidleyGetawayStep> Step) : CeresGetawayFlight, IStateGraphNode
    {
        /// <summary>The arc sample the run plays next.</summary>
        public ListStep<CeresRidleyGetawayStep> Step { get; init; } = Step;

        /// <summary>The next arc sample (the received node is immutable), or <see cref="Flown"/> once the arc ends.</summary>
        internal CeresGetawayFlight Following =>
            Step.Following is {} following ? new Flying(following) : new Flown();

        /// <summary>
        /// Describes the Step property. The own-field block and the visitor both use this
        /// descriptor.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying_0 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresGetawayFlight+Flying", "Step");
        /// <summary>
        /// Describes the primary-constructor argument "(Step)", which is written at the head of the
        /// restore order.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying_0 = new StateGraphField("SuperMetroid.Core.Bosses.Ridley.CeresGetawayFlight+Flying", "(Step)");

        /// <summary>
        /// Writes three blocks in order: the "(Step)" argument block with count 1 and Step, the own
        /// "Step" block with count 1 and Step again, and then the base's empty block. Step
        /// therefore appears twice in the output.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying(
            IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying_0);
            __writer.WriteValue(Step);
            __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying(
            IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying_0);
            __writer.WriteValue(Step);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying(
            IStateGraphVisitor __visitor)
        {
            // Step is reported as the only child, so a traversal continues into the ListStep
            // chain.
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying_0, Step);
        }

        private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying(
            IStateGraphVisitor __visitor)
        {
            // Visits the base's empty block first and then Step.
            base.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
            __StateRegister(__registry);

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Flying))) return;
            __registry.Node<Flying>(
                new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresGetawayFlight+Flying"),
                (__writer, __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying(__writer);
                },
                (__reader) => new Flying(__reader, default),
                (__value, __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flying(__visitor);
                });
            // Step is written and visited as a ListStep<CeresRidleyGetawayStep>, so that closed
            // generic type is registered together with Flying.
            ListStep<CeresRidleyGetawayStep>.__StateRegister(__registry);
        }
    }

    /// <summary>The arc has ended — the getaway flight is over.</summary>
    public sealed partial record Flown : CeresGetawayFlight, IStateGraphNode
    {
        /// <summary>
        /// Following creates this terminal value once the arc runs out of samples.
        /// </summary>
        public Flown() : base()
        {
        }

        /// <summary>
        /// Writes the same two empty blocks as Waiting, base first and then Flown's own.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flown(
            IStateGraphWriter __writer)
        {
            base.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(__writer);
            __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flown(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flown(
            IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flown(
            IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Neither the base nor Flown has children, so the walk ends here.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flown(
            IStateGraphVisitor __visitor)
        {
            base.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flown(__visitor);
        }

        /// <summary>
        /// The base constructor reads the first zero count, and this body reads Flown's own zero
        /// count.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private Flown(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
            {
            }
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
            __StateRegister(__registry);

        /// <summary>
        /// Registers only Flown, through the same three-delegate shape used for the other states.
        /// </summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Flown))) return;
            __registry.Node<Flown>(
                new StateGraphName("SuperMetroid.Core.Bosses.Ridley.CeresGetawayFlight+Flown"),
                (__writer, __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flown(__writer);
                },
                (__reader) => new Flown(__reader, default),
                (__value, __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_CeresGetawayFlight_Flown(__visitor);
                });
        }
    }
}
