/*
 * Lets the paint values take part in the state graph. Each of the three paint kinds registers a
 * node with a writer, a restore constructor and a visitor. The abstract paint registers all three,
 * plus a catalog naming the shared Blue and Grey instances. Blue and grey carry no state, so their
 * blocks are written and read empty, base block first and own block second. The colored paint
 * writes its color as a constructor argument ahead of those blocks, and its restore constructor
 * reads that argument first so it can build itself through the ordinary constructor.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.Doors;

internal abstract partial class DoorCapPaint
{
    /// <summary>
    /// This is the restore path for the base part of blue and grey. It announces the new object to
    /// the reader, then reads the base's empty field block, which pairs with the Fields(0) written
    /// by the base own writer.
    /// </summary>
    [SetsRequiredMembers]
    protected DoorCapPaint(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    /// <summary>
    /// The base's restore-order contribution is just its own empty block; blue and grey call this
    /// before writing their own.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(
        IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(
        IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Own-all is also empty here; the colored paint appends it after its own block.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(
        IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(
        IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(
        IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(__visitor);
    }

    /// <summary>
    /// Reads the same empty block. The colored paint's restore constructor calls this in place of
    /// the base restore constructor, which its constructor chain never reaches.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(
        IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Nothing more is registered when Begin answers false. The abstract type gets only a name,
        // and each concrete kind registers its own node below.
        if (!__registry.Begin(typeof(DoorCapPaint))) { return; }
        __registry.Name(
            typeof(DoorCapPaint),
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapPaint"));
        BluePaint.__StateRegister(__registry);
        GreyPaint.__StateRegister(__registry);
        ColoredPaint.__StateRegister(__registry);
        // The catalog lists the two shared instances by name, and the lambdas read Blue and Grey
        // only when the registry calls them, not when this runs. The colored paint has no entry
        // because OfColor makes a new one for each call.
        __registry.Catalog(
            typeof(DoorCapPaint),
            new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapPaint"),
            new StateGraphCatalogMember("Blue", () => Blue),
            new StateGraphCatalogMember("Grey", () => Grey));
    }

    /// <summary>
    /// Calls Mark for this type as part of its static initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(typeof(DoorCapPaint));

    private sealed partial class BluePaint : IStateGraphNode
    {
        /// <summary>
        /// Reads blue's state after the base restore constructor has read the base block. The
        /// reader is told of the object again, then given blue's empty own block.
        /// </summary>
        [SetsRequiredMembers]
        private BluePaint(IStateGraphReader __reader, StateGraphRestore __restore) :
            base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        /// <summary>
        /// Writes the base block and then the own block, the same order in which the restore
        /// constructor chain reads them: base Fields(0), then blue's Fields(0).
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_BluePaint(
            IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_BluePaint(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_BluePaint(
            IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_BluePaint(
            IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_BluePaint(
            IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_BluePaint(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(BluePaint))) { return; }
            // Registers the node under its nested-type name with three callbacks. They write in
            // restore order, rebuild through the restore constructor with a default
            // StateGraphRestore, and visit.
            __registry.Node<BluePaint>(
                new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapPaint+BluePaint"),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_BluePaint(__writer),
                (__reader) => new BluePaint(__reader, default),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_BluePaint(__visitor),
                null);
        }
    }

    private sealed partial class GreyPaint : IStateGraphNode
    {
        /// <summary>
        /// Same shape as blue: the chained base restore constructor reads the base block, then
        /// grey's empty own block is read.
        /// </summary>
        [SetsRequiredMembers]
        private GreyPaint(IStateGraphReader __reader, StateGraphRestore __restore) :
            base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        /// <summary>
        /// Base block then own block, matching the read order of grey's restore constructor.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_GreyPaint(
            IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_GreyPaint(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_GreyPaint(
            IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_GreyPaint(
            IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_GreyPaint(
            IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_GreyPaint(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(GreyPaint))) { return; }
            // The same three callbacks as blue's node, bound to grey's methods.
            __registry.Node<GreyPaint>(
                new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapPaint+GreyPaint"),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_GreyPaint(__writer),
                (__reader) => new GreyPaint(__reader, default),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_GreyPaint(__visitor),
                null);
        }
    }

    private sealed partial class ColoredPaint : IStateGraphNode
    {
        /// <summary>
        /// The only piece of paint state. Only the public constructor sets it, including on restore
        /// through the chained call.
        /// </summary>
        private ColoredDoorColor color;

        /// <summary>
        /// The color is read and passed through Argument, then this chains to the ordinary
        /// constructor. So the base's parameterless constructor runs, not its restore constructor;
        /// the empty own and base blocks are read after it.
        /// </summary>
        [SetsRequiredMembers]
        private ColoredPaint(IStateGraphReader __reader, StateGraphRestore __restore) :
            this(
                __reader.Argument<ColoredDoorColor>(0, 1, __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint_0, out _))
        {
            // Created comes only after the chained constructor has run, because the object cannot
            // exist until its color has been read.
            __reader.Created(this);
            __reader.Fields(0);
            __StateRestoreOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(__reader);
        }

        /// <summary>
        /// For one colored paint the writer emits Fields(1), the (color) slot and the color, then
        /// its own block as Fields(0), then the base own-all block as Fields(0). The restore
        /// constructor consumes them in that same order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint(
            IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint_0);
            __writer.WriteEnum<ColoredDoorColor>(color);
            __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint(
            IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint(
            IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Walks the base and then its own children; both are empty, since the color is an enum
        /// value.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint(
            IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapPaint(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(ColoredPaint))) { return; }
            __registry.Node<ColoredPaint>(
                new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapPaint+ColoredPaint"),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint(__writer),
                (__reader) => new ColoredPaint(__reader, default),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint(__visitor),
                null);
            // The color enum is registered with the colored node because it is the only paint kind
            // that writes one.
            __registry.Enum<ColoredDoorColor>(
                new StateGraphName("SuperMetroid.Core.Rooms.Doors.ColoredDoorColor"),
                false);
        }

        /// <summary>
        /// Names the color field itself, while the argument slot below uses the parenthesized
        /// parameter name.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint_0 =
            new(
                "SuperMetroid.Core.Rooms.Doors.DoorCapPaint+ColoredPaint",
                "color");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_Doors_DoorCapPaint_ColoredPaint_0 =
            new(
                "SuperMetroid.Core.Rooms.Doors.DoorCapPaint+ColoredPaint",
                "(color)");
    }
}
