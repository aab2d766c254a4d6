/*
 * Serializes, restores, traverses and registers the DoorContact cases and their
 * DoorContactReactions table with the state graph. Each type writes itself as a sequence of field
 * blocks: Fields(n) opens a block and n Field/Write pairs follow. Each reader constructor consumes
 * blocks in matching counts, with the base constructor reading before the case. Visiting walks the
 * same references as Child entries, base part before case part. Registration starts at the
 * abstract base, which names itself and then registers all three cases; the two stateless cases
 * also publish their shared Instance through a catalog entry.
 */
#nullable enable
#pragma warning disable CS0162, CS8625, CS8765, SYSLIB1062

namespace SuperMetroid.Core.Rooms.Doors;

internal abstract partial record DoorContact
{
    /// <summary>
    /// Whole-object write for the base part, which is only its own block; StandsAtElevator and
    /// BrushesElevator call this first, so their stream starts with the base's empty block.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContact(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorContact(__writer);
    }

    /// <summary>
    /// The base holds no state, so its block declares zero entries. It still has to be written,
    /// because the reader constructor below consumes a Fields(0) block for the base; omitting it
    /// would shift every later block by one.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorContact(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Used by EntersDoor after its own entries. For this field-less base it writes the same empty
    /// block as the own-only writer.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_Doors_DoorContact(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Nothing to traverse: the base has no child references.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorContact(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Entry point the cases call before visiting their own children, keeping base-then-case order.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContact(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorContact(__visitor);
    }

    /// <summary>
    /// Reads back the empty block that the own-only writer produces.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_Doors_DoorContact(SuperMetroid.Core.IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    /// <summary>
    /// SetsRequiredMembers lets this restore path construct the record without the compiler
    /// demanding that required members be set in an initializer.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected DoorContact(SuperMetroid.Core.IStateGraphReader __reader, SuperMetroid.Core.StateGraphRestore __restore)
    {
        // The instance is announced to the reader before any of its field block is consumed; the
        // case constructors repeat this after base() returns.
        __reader.Created(this);
        __reader.Fields(0);
    }

    /// <summary>
    /// Explicit interface hook that forwards to the static registration, so any instance can
    /// register its type.
    /// </summary>
    void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Registering the base also registers every case, so one call covers the closed set of
    /// contacts.
    /// </summary>
    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before naming the type or touching any
        // case.
        if (!__registry.Begin(typeof(DoorContact)))
        {
            return;
        }

        // The abstract base only gets a name, with an empty type-argument list; it has no node
        // writer or factory, since only concrete cases are ever written or built.
        __registry.Name(typeof(DoorContact), new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorContact", System.Array.Empty<System.Type>()));
        EntersDoor.__StateRegister(__registry);
        StandsAtElevator.__StateRegister(__registry);
        BrushesElevator.__StateRegister(__registry);
    }
}

internal abstract partial record DoorContact
{
    internal sealed partial record EntersDoor : DoorContact, SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>
        /// Field name for the Door property entry, used by the own-only writer and by the visitor.
        /// </summary>
        private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor_0 = new("SuperMetroid.Core.Rooms.Doors.DoorContact+EntersDoor", "Door");
        /// <summary>
        /// The parenthesised name marks the constructor-argument entry, kept distinct from the
        /// plain "Door" property entry.
        /// </summary>
        private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor_0 = new("SuperMetroid.Core.Rooms.Doors.DoorContact+EntersDoor", "(Door)");

        /// <summary>
        /// Double dispatch: reactions passes through Ensure.NotNull, then its EntersDoor callback
        /// is invoked with this case and the caller's context.
        /// </summary>
        internal override void React<TContext>(DoorContactReactions<TContext> reactions, TContext context) => Ensure.NotNull(reactions, nameof(reactions)).EntersDoor(this, context);
        /// <summary>
        /// Entering a door is the only non-blocking contact.
        /// </summary>
        public override bool Blocks => false;

        /// <summary>
        /// Writes, in order: Fields(1), "(Door)", Door; then Fields(1), "Door", Door; then the
        /// base's Fields(0). The same Door value therefore appears twice, once under each name, and
        /// the base's empty block comes last rather than first.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor(SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor_0);
            __writer.Write(this.Door);
            __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_Doors_DoorContact(__writer);
        }

        /// <summary>
        /// Own block with the single Door property entry.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor(SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor_0);
            __writer.Write(this.Door);
        }

        /// <summary>
        /// Door is the one child reference this case exposes to traversal.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor(SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor_0, this.Door);
        }

        /// <summary>
        /// Visits the base part (no children), then Door.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor(SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContact(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor(__visitor);
        }

        void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// The new modifier hides the base's static registration method of the same name. Calling
        /// the base version from here is unnecessary, because the base already calls this method.
        /// </summary>
        internal static new void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(EntersDoor)))
            {
                return;
            }

            // Registers the writer, a factory that builds the case from a reader with a default
            // StateGraphRestore, and the visitor. The final argument is passed as null.
            __registry.Node<EntersDoor>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorContact+EntersDoor", System.Array.Empty<System.Type>()), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor(__writer), __reader => new EntersDoor(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContact_EntersDoor(__visitor), null);
        }
    }

    internal sealed partial record StandsAtElevator : DoorContact, SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>
        /// Dispatches to the StandsAtElevator callback after the same null check.
        /// </summary>
        internal override void React<TContext>(DoorContactReactions<TContext> reactions, TContext context) => Ensure.NotNull(reactions, nameof(reactions)).StandsAtElevator(this, context);
        /// <summary>
        /// Standing at the elevator cell blocks the door's open side.
        /// </summary>
        public override bool Blocks => true;

        /// <summary>
        /// Produces two empty blocks, Fields(0) for the base followed by Fields(0) for the case.
        /// These match the base constructor's read and then this type's read.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContact_StandsAtElevator(SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContact(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_StandsAtElevator(__writer);
        }

        /// <summary>
        /// No state of its own, so an empty block.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_StandsAtElevator(SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        /// <summary>
        /// No child references to visit.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_StandsAtElevator(SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Base part first, then this case's own part, both empty here.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContact_StandsAtElevator(SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContact(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_StandsAtElevator(__visitor);
        }

        /// <summary>
        /// The initializer calls Mark with this case's type during the type's static
        /// initialization, which also creates Instance.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(StandsAtElevator));
        public StandsAtElevator()
        {
        }

        /// <summary>
        /// Restore constructor: base(...) reads the base's empty block, then this body reads the
        /// case's empty block.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private StandsAtElevator(SuperMetroid.Core.IStateGraphReader __reader, SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// Registration for the standing case; guarded by Begin like the others.
        /// </summary>
        internal static new void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(StandsAtElevator)))
            {
                return;
            }

            // Node registration mirrors EntersDoor's. The factory builds a fresh StandsAtElevator
            // from the reader and does not return Instance.
            __registry.Node<StandsAtElevator>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorContact+StandsAtElevator", System.Array.Empty<System.Type>()), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContact_StandsAtElevator(__writer), __reader => new StandsAtElevator(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContact_StandsAtElevator(__visitor), null);
            // Catalog member "Instance" exposes the shared singleton. Its lambda reads Instance
            // only when the catalog invokes it, not at registration time.
            __registry.Catalog(typeof(StandsAtElevator), new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorContact+StandsAtElevator", System.Array.Empty<System.Type>()), new SuperMetroid.Core.StateGraphCatalogMember[]{new SuperMetroid.Core.StateGraphCatalogMember("Instance", () => Instance)});
        }
    }
}

internal abstract partial record DoorContact
{
    internal sealed partial record BrushesElevator : DoorContact, SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>
        /// Dispatches to the BrushesElevator callback after the null check.
        /// </summary>
        internal override void React<TContext>(DoorContactReactions<TContext> reactions, TContext context) => Ensure.NotNull(reactions, nameof(reactions)).BrushesElevator(this, context);
        /// <summary>
        /// Brushing the elevator also blocks, the same as standing at it.
        /// </summary>
        public override bool Blocks => true;

        /// <summary>
        /// Same layout as StandsAtElevator: the base's Fields(0) block, then the case's Fields(0)
        /// block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContact_BrushesElevator(SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContact(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_BrushesElevator(__writer);
        }

        /// <summary>
        /// Empty own block for a stateless case.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_BrushesElevator(SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_BrushesElevator(SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Base part, then the empty own part.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContact_BrushesElevator(SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContact(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorContact_BrushesElevator(__visitor);
        }

        /// <summary>
        /// Marks this case's type during static initialization, as the standing case does.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(BrushesElevator));
        public BrushesElevator()
        {
        }

        /// <summary>
        /// Reads the base's empty block through base(...), then its own empty block, after
        /// announcing the instance.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private BrushesElevator(SuperMetroid.Core.IStateGraphReader __reader, SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// Registration for the brushing case, reached from the base's registration.
        /// </summary>
        internal static new void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(BrushesElevator)))
            {
                return;
            }

            __registry.Node<BrushesElevator>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorContact+BrushesElevator", System.Array.Empty<System.Type>()), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContact_BrushesElevator(__writer), __reader => new BrushesElevator(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContact_BrushesElevator(__visitor), null);
            // Publishes the BrushesElevator singleton under the catalog member name "Instance".
            __registry.Catalog(typeof(BrushesElevator), new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorContact+BrushesElevator", System.Array.Empty<System.Type>()), new SuperMetroid.Core.StateGraphCatalogMember[]{new SuperMetroid.Core.StateGraphCatalogMember("Instance", () => Instance)});
        }
    }
}

internal sealed partial record DoorContactReactions<TContext> : SuperMetroid.Core.IStateGraphNode
{
    /// <summary>
    /// Property-entry names for the three callbacks, in the order they are written and visited.
    /// </summary>
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_0 = new("SuperMetroid.Core.Rooms.Doors.DoorContactReactions`1", "EntersDoor");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_1 = new("SuperMetroid.Core.Rooms.Doors.DoorContactReactions`1", "StandsAtElevator");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_2 = new("SuperMetroid.Core.Rooms.Doors.DoorContactReactions`1", "BrushesElevator");
    /// <summary>
    /// Parenthesised constructor-argument names for the same three callbacks.
    /// </summary>
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_0 = new("SuperMetroid.Core.Rooms.Doors.DoorContactReactions`1", "(EntersDoor)");
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_1 = new("SuperMetroid.Core.Rooms.Doors.DoorContactReactions`1", "(StandsAtElevator)");
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_2 = new("SuperMetroid.Core.Rooms.Doors.DoorContactReactions`1", "(BrushesElevator)");

    /// <summary>
    /// Writes Fields(3) with the three callbacks under argument names, then Fields(3) with the same
    /// three under property names. That makes two blocks and six value writes in all. There is no
    /// base block, since this record derives from nothing that is written.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_0);
        __writer.Write(this.EntersDoor);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_1);
        __writer.Write(this.StandsAtElevator);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_2);
        __writer.Write(this.BrushesElevator);
        __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1(__writer);
    }

    /// <summary>
    /// Property block with the callbacks in EntersDoor, StandsAtElevator, BrushesElevator order.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_0);
        __writer.Write(this.EntersDoor);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_1);
        __writer.Write(this.StandsAtElevator);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_2);
        __writer.Write(this.BrushesElevator);
    }

    /// <summary>
    /// Each callback delegate is a child node of the table.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_0, this.EntersDoor);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_1, this.StandsAtElevator);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1_2, this.BrushesElevator);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1(__visitor);
    }

    /// <summary>
    /// Forwards to the static registration for this closed generic type.
    /// </summary>
    void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Begin receives the closed type, so each TContext is guarded and registered separately.
        if (!__registry.Begin(typeof(DoorContactReactions<TContext>)))
        {
            return;
        }

        // The name carries typeof(TContext) as its type argument, so tables for different context
        // types get distinct names. Their writer, factory and visitor are wired as for the contact
        // cases.
        __registry.Node<DoorContactReactions<TContext>>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorContactReactions`1", new System.Type[] { typeof(TContext) }), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1(__writer), __reader => new DoorContactReactions<TContext>(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorContactReactions_1(__visitor), null);
    }
}
