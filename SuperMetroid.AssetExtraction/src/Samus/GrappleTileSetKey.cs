/*
 * Identifies a Grapple tile set by the pair of installed artwork ids it is built from, and carries
 * the state-graph hooks that let the key be written, restored and described. Registration gives
 * the registry a write delegate, a reader delegate and a visit delegate for the key. Writing emits
 * the two ids once as constructor arguments and once as properties. Visiting reports no children,
 * because both members are enums.
 */
using System;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// One installed Grapple tile-set source pair: the Point artwork and the Segments artwork.
/// </summary>
public readonly partial record struct GrappleTileSetKey(InstalledArtworkId Point, InstalledArtworkId Segments) : IStateGraphNode
{
    /// <summary>
    /// Field descriptors for the two properties; their names must match the property entries in the
    /// shape string registered in __StateRegister.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey_0 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.GrappleTileSetKey", "Point");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey_1 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.GrappleTileSetKey", "Segments");
    /// <summary>
    /// Parenthesized names mark the same two values in their role as constructor arguments, kept
    /// apart from the property descriptors above.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey_0 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.GrappleTileSetKey", "(Point)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey_1 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.GrappleTileSetKey", "(Segments)");

    /// <summary>
    /// Writes the argument pair first and then the property pair, so one key produces four entries:
    /// Point and Segments each appear under (Point) and (Segments), and again under Point and
    /// Segments. This is the same order as the shape string registered below.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey_0);
        __writer.WriteEnum<InstalledArtworkId>(Point);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey_1);
        __writer.WriteEnum<InstalledArtworkId>(Segments);
        __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey_0);
        __writer.WriteEnum<InstalledArtworkId>(Point);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey_1);
        __writer.WriteEnum<InstalledArtworkId>(Segments);
    }

    /// <summary>
    /// Empty because neither enum member is a graph node that a visitor needs to reach.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing more is registered for this type.
        if (!__registry.Begin(typeof(GrappleTileSetKey))) { return; }
        __registry.Node<GrappleTileSetKey>(
            new StateGraphName("SuperMetroid.AssetExtraction.Samus.GrappleTileSetKey"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey(__writer),
            __reader => new GrappleTileSetKey(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_GrappleTileSetKey(__visitor),
            "SuperMetroid.AssetExtraction.Samus.GrappleTileSetKey{(Point):SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId;(Segments):SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId;Point:SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId;Segments:SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId;}");
        // The enum is registered as well, because both written fields go through WriteEnum for it.
        __registry.Enum<InstalledArtworkId>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId"), false);
    }
}
