/*
 * Builds fixed lookup tables for restoring linked blocks under two parent collision types,
 * bombable blocks and special blocks. For each parent, every arrangement in
 * BlockArrangementDefinitions.Children except Single maps to the shape RoomBlockShapes.Linked
 * returns for that parent and that arrangement's value. Alongside each table sits a draw family
 * labelled linked restoration, which reads each frame's Blocks. All four tables are created once
 * during static initialization, and __StateRegister exposes them to the state graph as a catalog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class LinkedRestoreObjectFamily
{
    /// <summary>
    /// The two parents differ only in collision type; the tables built from them follow the same
    /// rule otherwise.
    /// </summary>
    private const RoomCollisionType BombBlockParent = RoomCollisionType.BombableBlock;
    private const RoomCollisionType ContactCrumbleParent = RoomCollisionType.SpecialBlock;

    /// <summary>
    /// Single, with no children, is left out, so looking up the Single arrangement finds no shape.
    /// </summary>
    private static Dictionary<BlockArrangement, RoomBlockShape> Linked(RoomCollisionType parent) =>
        BlockArrangementDefinitions.Children.Where(static arrangement => arrangement.Key is not BlockArrangement.Single)
            .ToDictionary(static arrangement => arrangement.Key, arrangement => RoomBlockShapes.Linked(parent, arrangement.Value));

    /// <summary>
    /// A read-only view of the Dictionary that Linked builds. A lookup with Single, or with any
    /// arrangement missing from the children table, finds no entry.
    /// </summary>
    internal static IReadOnlyDictionary<BlockArrangement, RoomBlockShape> BombBlockRestored { get; } = Linked(BombBlockParent);

    /// <summary>
    /// Each draw frame contributes its Blocks; the label is shared with the contact-crumble family.
    /// </summary>
    internal static RoomObjectDrawFamily<BombBlockRestoreDraw> BombBlockDraws { get; } =
        new("linked restoration", static frame => frame.Blocks);

    internal static IReadOnlyDictionary<BlockArrangement, RoomBlockShape> ContactCrumbleRestored { get; } = Linked(ContactCrumbleParent);

    internal static RoomObjectDrawFamily<ContactCrumbleRestoreDraw> ContactCrumbleDraws { get; } =
        new("linked restoration", static frame => frame.Blocks);

    /// <summary>
    /// Initializing this field calls StateGraphCatalogInitializations.Mark with this type as part
    /// of the class's static initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(LinkedRestoreObjectFamily));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Nothing is registered when Begin returns false for this type.
        if (!__registry.Begin(typeof(LinkedRestoreObjectFamily))) return;
        __registry.Name(typeof(LinkedRestoreObjectFamily), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.LinkedRestoreObjectFamily", Array.Empty<Type>()));
        // Registers the key enum and the map type used by the two restored-shape tables, then the
        // two draw-family types.
        __registry.Enum<BlockArrangement>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement", Array.Empty<Type>()), false);
        __registry.Map<BlockArrangement, RoomBlockShape>();
        RoomObjectDrawFamily<BombBlockRestoreDraw>.__StateRegister(__registry);
        RoomObjectDrawFamily<ContactCrumbleRestoreDraw>.__StateRegister(__registry);
        RoomObjectDrawFamily<BombBlockRestoreDraw>.__StateRegister(__registry);
        __registry.Enum<BlockArrangement>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement", Array.Empty<Type>()), false);
        __registry.Map<BlockArrangement, RoomBlockShape>();
        RoomObjectDrawFamily<ContactCrumbleRestoreDraw>.__StateRegister(__registry);
        // The four catalog members read the properties through lambdas, so the registry gets each
        // table's instance at the time it calls them.
        __registry.Catalog(typeof(LinkedRestoreObjectFamily), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.LinkedRestoreObjectFamily", Array.Empty<Type>()), new StateGraphCatalogMember[] { new StateGraphCatalogMember("BombBlockDraws", () => BombBlockDraws), new StateGraphCatalogMember("BombBlockRestored", () => BombBlockRestored), new StateGraphCatalogMember("ContactCrumbleDraws", () => ContactCrumbleDraws), new StateGraphCatalogMember("ContactCrumbleRestored", () => ContactCrumbleRestored) });
    }
}
