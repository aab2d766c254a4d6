/*
 * Defines a closed family of immutable records that form a chain of stages, each carrying a
 * MotherBrainGlassDraw image and a BreaksAtHits count. Cracks and Bursts.Into point to a Next
 * stage, Bursts adds a MotherBrainGlassBurst, and Bursts.Last ends the chain. Each level adds
 * state-graph support. Write methods emit the base field group before the derived one, and the
 * reader constructors consume the groups in that same order because base constructors run first.
 * Visit methods report child nodes, and the static __StateRegister methods register names and node
 * factories, with the root registering the whole family.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal abstract partial record MotherBrainGlassStage : IStateGraphNode
{
    /// <summary>
    /// Field descriptors pair the declaring type's name with a property name. Each one is written
    /// just before its value and named again by the reader at the same point, so the order of these
    /// calls must match on both sides.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_0 = new StateGraphField(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage", @"Image");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_1 = new StateGraphField(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage", @"BreaksAtHits");

    /// <summary>
    /// Private, so only the nested records can derive. The concrete kinds are therefore exactly
    /// Cracks, Bursts.Into and Bursts.Last.
    /// </summary>
    private MotherBrainGlassStage(MotherBrainGlassDraw image, int breaksAtHits)
    {
        Image = image;
        BreaksAtHits = breaksAtHits;
    }

    /// <summary>
    /// Stored as an enum value, so it is written with WriteEnum and read back with ReadEnum rather
    /// than as a child node.
    /// </summary>
    internal MotherBrainGlassDraw Image { get; }

    /// <summary>
    /// A plain int, serialized as a scalar. Nothing in this record checks its range.
    /// </summary>
    internal int BreaksAtHits { get; }

    /// <summary>
    /// The root of the restore-order chain. Each derived level calls its parent's version first and
    /// then writes its own group, so the groups always go out base-first.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(__writer);
    }

    /// <summary>
    /// Writes a group header with the count 2, then a descriptor and value for Image and for
    /// BreaksAtHits. The reading constructor below expects exactly this count and order.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_0);
        __writer.WriteEnum(Image);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_1);
        __writer.WriteScalar(BreaksAtHits);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_0);
        __writer.WriteEnum(Image);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_1);
        __writer.WriteScalar(BreaksAtHits);
    }

    /// <summary>
    /// Empty because Image and BreaksAtHits are values, not nodes, so the base level has no
    /// children to report.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Derived visit methods call this first, so children are reported base-first, in the same
    /// order the fields are written.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(__visitor);
    }

    /// <summary>
    /// Passes the current property values to Fixed instead of assigning anything, so Image and
    /// BreaksAtHits keep the values they already hold.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(IStateGraphReader __reader)
    {
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_0);
        __reader.Fixed(Image);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_1);
        __reader.Fixed(BreaksAtHits);
    }

    /// <summary>
    /// Reading constructor, reached only through a derived record's reading constructor. Because
    /// base constructors run first, this consumes the first group written by the restore-order
    /// chain.
    /// </summary>
    [SetsRequiredMembers]
    protected MotherBrainGlassStage(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Called before any field is read. Each derived reading constructor repeats the call for
        // its own level after this constructor returns.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_0);
        // Trace for an Into value: the stream holds Fields(2), Image, BreaksAtHits, then Fields(1)
        // with Burst, then Fields(1) with Next. This constructor takes the first group, and the
        // Bursts and Into constructors take the other two.
        Image = __reader.ReadEnum<MotherBrainGlassDraw>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_1);
        BreaksAtHits = __reader.ReadScalar<int>();
    }

    /// <summary>
    /// Whichever record this is called on, this resolves to the root's static register, which walks
    /// the whole family.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>Registers this family on its own domain graph.</summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returning false means this type was already begun on the registry, so repeated or
        // recursive calls register nothing twice.
        if (!__registry.Begin(typeof(MotherBrainGlassStage))) return;
        __registry.Name(typeof(MotherBrainGlassStage), new StateGraphName(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage", System.Array.Empty<System.Type>()));
        // Registers the image enum under its full name. It sits here because every stage kind
        // carries an Image.
        __registry.Enum<MotherBrainGlassDraw>(new StateGraphName(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraw", System.Array.Empty<System.Type>()), false);
        // The abstract root only gets a Name, not a Node, because it cannot be constructed. The
        // concrete kinds are registered through these nested calls.
        Cracks.__StateRegister(__registry);
        Bursts.__StateRegister(__registry);
    }

    internal sealed partial record Cracks : MotherBrainGlassStage, IStateGraphNode
    {
        /// <summary>
        /// The name uses the '+' form for nested types, matching the names passed to Node below.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks_0 = new StateGraphField(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage+Cracks", @"Next");

        /// <summary>
        /// A stage that links to a following stage without a burst. The chain continues through
        /// Next until it reaches a Last.
        /// </summary>
        internal Cracks(MotherBrainGlassDraw image, int breaksAtHits, MotherBrainGlassStage next) : base(image, breaksAtHits)
        {
            // Next goes through Ensure.NotNull when built this way. The reading constructor below
            // assigns it straight from the reader instead.
            Next = Ensure.NotNull(next, "next");
        }

        internal MotherBrainGlassStage Next { get; }

        /// <summary>
        /// Writes the base group with count 2, then this level's group with count 1 holding Next.
        /// The reading constructor consumes the groups in the same sequence.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(__writer);
            __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks(__writer);
        }

        /// <summary>
        /// Next is written with Write rather than a scalar or enum call, because it is another node
        /// of the graph.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks_0);
            __writer.Write(Next);
        }

        /// <summary>
        /// Reports Next as the only child at this level, under the same field descriptor used when
        /// writing it.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks_0, Next);
        }

        private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks(__visitor);
        }

        /// <summary>
        /// The base reading constructor has already consumed the Image and BreaksAtHits group by
        /// the time this body runs.
        /// </summary>
        [SetsRequiredMembers]
        private Cracks(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks_0);
            // Reads the following stage as a node of the abstract type, so the stored data decides
            // whether it comes back as Cracks, Into or Last.
            Next = __reader.Read<MotherBrainGlassStage>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>Registers this family on its own domain graph.</summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(MotherBrainGlassStage.Cracks))) return;
            // Registers three static delegates: a writer that runs the restore-order chain, a
            // factory that calls the private reading constructor with a default StateGraphRestore,
            // and a visitor that runs the visit chain.
            __registry.Node<Cracks>(new StateGraphName(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage+Cracks", System.Array.Empty<System.Type>()), static (IStateGraphWriter __writer, Cracks __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks(__writer);
                return;
            }, static (IStateGraphReader __reader) =>
            {
                var __value = new Cracks(__reader, default);
                return __value;
            }, static (Cracks __value, IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Cracks(__visitor);
                return;
            });
        }
    }

    internal abstract partial record Bursts : MotherBrainGlassStage, IStateGraphNode
    {
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_0 = new StateGraphField(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage+Bursts", @"Burst");

        /// <summary>
        /// Private, so only the nested Into and Last can derive from Bursts.
        /// </summary>
        private Bursts(MotherBrainGlassDraw image, int breaksAtHits, MotherBrainGlassBurst burst) : base(image, breaksAtHits)
        {
            Burst = Ensure.NotNull(burst, "burst");
        }

        /// <summary>
        /// A child node, unlike Image and BreaksAtHits, so it is written with Write and reported to
        /// visitors.
        /// </summary>
        internal MotherBrainGlassBurst Burst { get; }

        /// <summary>
        /// Sits between the root and the Into and Last chains. It writes the base group first and
        /// then the one-field Burst group.
        /// </summary>
        protected void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(__writer);
            __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(__writer);
        }

        /// <summary>
        /// The reading constructor of Bursts reads back exactly this group header, descriptor and
        /// value.
        /// </summary>
        protected void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_0);
            __writer.Write(Burst);
        }

        protected void __StateWriteOwnAll_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_0);
            __writer.Write(Burst);
        }

        /// <summary>
        /// Reports Burst as a child. Into adds Next after this, and Last adds nothing.
        /// </summary>
        protected void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_0, Burst);
        }

        protected void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(__visitor);
        }

        /// <summary>
        /// Like the root's restore method, this hands the current Burst to Fixed and leaves the
        /// property unchanged.
        /// </summary>
        protected void __StateRestoreOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(IStateGraphReader __reader)
        {
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_0);
            __reader.Fixed(Burst);
        }

        /// <summary>
        /// Runs after the root reading constructor and before the Into or Last reading constructor,
        /// matching the middle group in the written stream.
        /// </summary>
        [SetsRequiredMembers]
        protected Bursts(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_0);
            // Burst is assigned straight from the reader here, without the Ensure.NotNull call
            // made by the other constructor.
            Burst = __reader.Read<MotherBrainGlassBurst>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>Registers this family on its own domain graph.</summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            // Same guard as the root: the second Begin for this type returns early.
            if (!__registry.Begin(typeof(MotherBrainGlassStage.Bursts))) return;
            // Only a Name for this abstract level. Its concrete kinds are registered as Nodes by
            // the calls that follow.
            __registry.Name(typeof(MotherBrainGlassStage.Bursts), new StateGraphName(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage+Bursts", System.Array.Empty<System.Type>()));
            Into.__StateRegister(__registry);
            Last.__StateRegister(__registry);
        }

        internal sealed partial record Into : Bursts, IStateGraphNode
        {
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into_0 = new StateGraphField(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage+Bursts+Into", @"Next");

            /// <summary>
            /// A burst stage that still links to a following stage. It carries both Burst and Next.
            /// </summary>
            internal Into(MotherBrainGlassDraw image, int breaksAtHits, MotherBrainGlassBurst burst, MotherBrainGlassStage next) : base(image, breaksAtHits, burst)
            {
                Next = Ensure.NotNull(next, "next");
            }

            internal MotherBrainGlassStage Next { get; }

            /// <summary>
            /// The full write for an Into value is three groups: Fields(2) for the root, Fields(1)
            /// with Burst, and Fields(1) with Next.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into(IStateGraphWriter __writer)
            {
                __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(__writer);
                __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into(IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into_0);
                __writer.Write(Next);
            }

            private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into(IStateGraphVisitor __visitor)
            {
                // Runs after the Bursts visit, so a visitor sees Burst first and then Next.
                __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into_0, Next);
            }

            private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into(__visitor);
            }

            /// <summary>
            /// Runs last in the constructor chain, after the root and Bursts groups have been read.
            /// </summary>
            [SetsRequiredMembers]
            private Into(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
            {
                __reader.Created(this);
                __reader.Fields(1);
                __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into_0);
                Next = __reader.Read<MotherBrainGlassStage>();
            }

            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }

            /// <summary>Registers this family on its own domain graph.</summary>
            internal static new void __StateRegister(IStateGraphRegistry __registry)
            {
                // Guards against registering Into twice, both when the root registers the family
                // and when Describe is called on an Into directly.
                if (!__registry.Begin(typeof(MotherBrainGlassStage.Bursts.Into))) return;
                __registry.Node<Into>(new StateGraphName(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage+Bursts+Into", System.Array.Empty<System.Type>()), static (IStateGraphWriter __writer, Into __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into(__writer);
                    return;
                }, static (IStateGraphReader __reader) =>
                {
                    // The reader factory builds the value through the private reading constructor,
                    // which in turn runs the Bursts and root reading constructors.
                    var __value = new Into(__reader, default);
                    return __value;
                }, static (Into __value, IStateGraphVisitor __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Into(__visitor);
                    return;
                });
            }
        }

        internal sealed partial record Last : Bursts, IStateGraphNode
        {
            /// <summary>
            /// The terminal stage: it has a burst but no Next, so any chain of Next links ends at a
            /// Last.
            /// </summary>
            internal Last(MotherBrainGlassDraw image, int breaksAtHits, MotherBrainGlassBurst burst) : base(image, breaksAtHits, burst)
            {
            }

            private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Last(IStateGraphWriter __writer)
            {
                __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(__writer);
                __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Last(__writer);
            }

            /// <summary>
            /// Even with no own fields, this writes a group header with the count 0, so the stream
            /// lines up with the Fields(0) read in the reading constructor.
            /// </summary>
            private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Last(IStateGraphWriter __writer)
            {
                __writer.Fields(0);
            }

            /// <summary>
            /// Empty because Last has no children of its own beyond the Burst reported by Bursts.
            /// </summary>
            private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Last(IStateGraphVisitor __visitor)
            {
            }

            private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Last(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Last(__visitor);
            }

            /// <summary>
            /// Consumes the zero-field group written for Last, after the root and Bursts groups
            /// have been read.
            /// </summary>
            [SetsRequiredMembers]
            private Last(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
            {
                __reader.Created(this);
                __reader.Fields(0);
            }

            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }

            /// <summary>Registers this family on its own domain graph.</summary>
            internal static new void __StateRegister(IStateGraphRegistry __registry)
            {
                // Same idempotent guard as the other register methods. Last is registered as a
                // Node because it is concrete.
                if (!__registry.Begin(typeof(MotherBrainGlassStage.Bursts.Last))) return;
                __registry.Node<Last>(new StateGraphName(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStage+Bursts+Last", System.Array.Empty<System.Type>()), static (IStateGraphWriter __writer, Last __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Last(__writer);
                    return;
                }, static (IStateGraphReader __reader) =>
                {
                    var __value = new Last(__reader, default);
                    return __value;
                }, static (Last __value, IStateGraphVisitor __visitor) =>
                {
                    // The visitor delegate runs the visit chain, which for Last reports only the
                    // Burst inherited from Bursts.
                    __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainGlassStage_Bursts_Last(__visitor);
                    return;
                });
            }
        }
    }
}
