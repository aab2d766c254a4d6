/*
 * Lets the map screen page identities, and the static map classes beside them, take part in a
 * state graph: each type registers a name with a registry, and node types also supply a writer, a
 * restoring factory and a visitor. Writing walks from the base record down, each level emitting a
 * field count followed by its fields. Restoring runs the same levels in the same order through
 * constructor chaining, so the written and read sequences must stay in step. WorldBackground and
 * RoomFrame each carry one field, the area, stored as an AreaId enum; the base record and
 * WorldForeground carry none. Registering the base record also registers all three nested records.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Frontend.Map.Artwork;
#pragma warning disable

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

public abstract partial record MapScreenPageId : IStateGraphNode
{
    /// <summary>
    /// The nested records' ordinary constructors chain here implicitly, since they declare no base
    /// call; being private, it is reachable only from types nested in this record.
    /// </summary>
    private MapScreenPageId() { }

    /// <summary>
    /// Base of the write chain: derived records call this first and then write their own fields.
    /// This mirrors restore, where the base restoring constructor reads its empty field block
    /// before the derived constructor reads its own.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(__writer);
    }

    /// <summary>
    /// The base record has no fields, so it writes a field count of zero; the base restoring
    /// constructor expects exactly this count.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Nothing to visit, because the base record holds no fields.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(__visitor);
    }

    /// <summary>
    /// Reads the same empty field block that the own-field writer emits.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    /// <summary>
    /// Called for state graph restoration only: constructors of derived types run later.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected MapScreenPageId(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new object is reported to the reader before any field is read; each derived
        // restoring constructor reports the same object again after this one returns.
        __reader.Created(this);
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false for this type the rest is skipped, so a repeated call stops
        // here.
        if (!__registry.Begin(typeof(MapScreenPageId))) return;

        __registry.Name(typeof(MapScreenPageId), new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenPageId"));
        // Registering the base cascades to every nested record, in this order.
        WorldForeground.__StateRegister(__registry);
        WorldBackground.__StateRegister(__registry);
        RoomFrame.__StateRegister(__registry);
    }

    public sealed partial record WorldForeground : IStateGraphNode
    {
        /// <summary>
        /// Private, so outside this record the foreground is reached only through the static
        /// Instance.
        /// </summary>
        private WorldForeground() { }

        /// <summary>
        /// Writes the base block of zero fields, then this record's own block of zero fields,
        /// matching the two Fields(0) reads done by the base and this restoring constructor.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldForeground(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(__writer);
            __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldForeground(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldForeground(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldForeground(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Visits base first, then own; both levels are empty.
        /// </summary>
        private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldForeground(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(__visitor);
            __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldForeground(__visitor);
        }

        /// <summary>
        /// Called for state graph restoration only: constructors of derived types run later.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private WorldForeground(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            // Restoring builds a fresh object rather than returning Instance; with no fields on
            // either level, record equality still treats it as equal to Instance.
            __reader.Created(this);
            __reader.Fields(0);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// The new modifier hides the base record's static method of the same name. The node entry
        /// ties the type name to the write chain, a factory that calls the restoring constructor
        /// with a default StateGraphRestore (the constructor does not read it), and the visit
        /// chain.
        /// </summary>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(MapScreenPageId.WorldForeground))) return;

            __registry.Node<MapScreenPageId.WorldForeground>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenPageId+WorldForeground"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldForeground(__writer), __reader => new MapScreenPageId.WorldForeground(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldForeground(__visitor));
        }
    }

    public sealed partial record WorldBackground : IStateGraphNode
    {
        /// <summary>
        /// Names the single serialized field "Area" under this record's type name; the same
        /// descriptor is used by both writer and restoring constructor, so the two sides agree.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground_0 = new("SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenPageId+WorldBackground", "Area");

        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(__writer);
            __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground(__writer);
        }

        /// <summary>
        /// Writes a count of one, the Area descriptor, then the area as an AreaId enum value; the
        /// restoring constructor reads these three items in this order.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground_0);
            __writer.WriteEnum<AreaId>(Area);
        }

        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// The area is an enum, not a graph node, so the visit chain reaches nothing beyond the
        /// base.
        /// </summary>
        private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(__visitor);
            __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground(__visitor);
        }

        /// <summary>
        /// Called for state graph restoration only: constructors of derived types run later.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private WorldBackground(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground_0);
            // The field is assigned straight from the reader, so the RequireZebesArea check in the
            // public constructor does not run on this path.
            area = __reader.ReadEnum<AreaId>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(MapScreenPageId.WorldBackground))) return;

            __registry.Node<MapScreenPageId.WorldBackground>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenPageId+WorldBackground"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground(__writer), __reader => new MapScreenPageId.WorldBackground(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_WorldBackground(__visitor));
            // AreaId is registered alongside the node because the Area field is written and read
            // through the enum calls.
            __registry.Enum<AreaId>(new StateGraphName("SuperMetroid.Core.Progression.AreaId"), false);
        }
    }

    public sealed partial record RoomFrame : IStateGraphNode
    {
        /// <summary>
        /// Same layout as WorldBackground: one Area field, written and read as an AreaId enum,
        /// under this record's own type name.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame_0 = new("SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenPageId+RoomFrame", "Area");

        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(__writer);
            __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame(__writer);
        }

        /// <summary>
        /// Count, descriptor, enum value: the order the restoring constructor below reads them.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame_0);
            __writer.WriteEnum<AreaId>(Area);
        }

        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId(__visitor);
            __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame(__visitor);
        }

        /// <summary>
        /// Called for state graph restoration only: constructors of derived types run later.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private RoomFrame(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame_0);
            // As in WorldBackground, the area comes straight from the stream without the public
            // constructor's area check.
            area = __reader.ReadEnum<AreaId>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(MapScreenPageId.RoomFrame))) return;

            __registry.Node<MapScreenPageId.RoomFrame>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreenPageId+RoomFrame"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame(__writer), __reader => new MapScreenPageId.RoomFrame(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapScreenPageId_RoomFrame(__visitor));
            __registry.Enum<AreaId>(new StateGraphName("SuperMetroid.Core.Progression.AreaId"), false);
        }
    }
}

public static partial class MapScreens
{
    /// <summary>
    /// MapScreens has no instances to write, so it only registers its name.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(MapScreens))) return;

        __registry.Name(typeof(MapScreens), new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapScreens"));
    }
}

public abstract partial class MapSpriteCompositions : IStateGraphNode
{
    /// <summary>
    /// Same zero-field write chain as the base page record: a single empty field block for this
    /// abstract class.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapSpriteCompositions(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapSpriteCompositions(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapSpriteCompositions(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapSpriteCompositions(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapSpriteCompositions(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapSpriteCompositions(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapSpriteCompositions(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_AssetExtraction_Frontend_Map_Artwork_MapSpriteCompositions(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    /// <summary>
    /// Called for state graph restoration only: constructors of derived types run later.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected MapSpriteCompositions(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Reports the object before reading its empty field block, as the base page record does.
        __reader.Created(this);
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Skips the rest when Begin returns false, then registers the name only.
        if (!__registry.Begin(typeof(MapSpriteCompositions))) return;

        __registry.Name(typeof(MapSpriteCompositions), new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteCompositions"));
    }
}

internal static partial class MapSpriteColouringSets
{
    /// <summary>
    /// Registers what a state graph may meet through this class: the colouring enum, a dictionary
    /// from colouring to int, and SpriteSet itself as a Func under its full signature string.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(MapSpriteColouringSets))) return;

        __registry.Name(typeof(MapSpriteColouringSets), new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteColouringSets"));
        __registry.Enum<MapSpriteColouring>(new StateGraphName("SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring"), false);
        __registry.Dictionary<MapSpriteColouring, int>();
        // SpriteSet is static, so the resolver hands back the delegate only when no target object
        // is given and returns null for any target.
        __registry.Method<System.Func<SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring, int>>("SuperMetroid.AssetExtraction.Frontend.Map.Artwork.MapSpriteColouringSets::SpriteSet(SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring)", __target => __target == null ? SpriteSet : null);
    }
}
