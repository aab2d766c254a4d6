/*
 * Groups seven pieces of projectile artwork (presentation, beam tiles and palettes, Hyper Beam FX
 * colors, trail and grapple atlases, and compositions) into one immutable record, and makes it a
 * state graph node. Registration supplies three delegates: a writer that emits the record's
 * fields, a reader that rebuilds the record through a constructor taking the reader, and a visitor
 * that reports each component as a child. The writer emits two blocks of seven fields. The first
 * uses parenthesized argument names in constructor order, and the second uses the plain property
 * names. Both blocks write the same seven values.
 */
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Projectile artwork loaded from installed Samus and weapon data.</summary>
public sealed partial record ImportProjectileArtwork(
    InstalledProjectilePresentation Presentation,
    BeamTileCatalog BeamTiles,
    InstalledBeamPalettes BeamPalettes,
    HyperBeamFxColours HyperBeamFxColors,
    ProjectileTrailAtlas TrailTiles,
    GrappleTileAtlas GrappleTiles,
    ProjectileCompositions Compositions) : IStateGraphNode
{
    /// <summary>
    /// Scopes every field descriptor below, so all fourteen share the same type name.
    /// </summary>
    private const string __StateTypeName = "SuperMetroid.AssetExtraction.Samus.ImportProjectileArtwork";

    /// <summary>
    /// Plain-name descriptors label the properties in the second written block and in the visitor's
    /// child links.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_0 = new(__StateTypeName, "Presentation");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_1 = new(__StateTypeName, "BeamTiles");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_2 = new(__StateTypeName, "BeamPalettes");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_3 = new(__StateTypeName, "HyperBeamFxColors");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_4 = new(__StateTypeName, "TrailTiles");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_5 = new(__StateTypeName, "GrappleTiles");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_6 = new(__StateTypeName, "Compositions");
    /// <summary>
    /// Parenthesized descriptors label the constructor arguments in the first written block; their
    /// order matches the record's parameter list.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_0 = new(__StateTypeName, "(Presentation)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_1 = new(__StateTypeName, "(BeamTiles)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_2 = new(__StateTypeName, "(BeamPalettes)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_3 = new(__StateTypeName, "(HyperBeamFxColors)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_4 = new(__StateTypeName, "(TrailTiles)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_5 = new(__StateTypeName, "(GrappleTiles)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_6 = new(__StateTypeName, "(Compositions)");

    /// <summary>
    /// The explicit interface member simply forwards to the static registration, so describing any
    /// instance registers the type as a whole.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// When Begin returns false this returns without registering the node. Otherwise it binds the
    /// name to a writer, a reader and a visitor; the reader passes a default StateGraphRestore
    /// beside the reader.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ImportProjectileArtwork))) return;
        __registry.Node<ImportProjectileArtwork>(
            new StateGraphName("SuperMetroid.AssetExtraction.Samus.ImportProjectileArtwork"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork(__writer),
            __reader => new global::SuperMetroid.AssetExtraction.Samus.ImportProjectileArtwork(__reader, default(global::SuperMetroid.Core.StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork(__visitor));
    }

    /// <summary>
    /// Writes the argument block first and then the own-field block. Each block declares its count
    /// of 7 before its pairs, so adding a record parameter means updating both counts, both blocks
    /// and the visitor together.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork(IStateGraphWriter __writer)
    {
        // The count must equal the number of Field and Write pairs that follow, seven here.
        __writer.Fields(7);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_0);
        __writer.Write(Presentation);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_1);
        __writer.Write(BeamTiles);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_2);
        __writer.Write(BeamPalettes);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_3);
        __writer.Write(HyperBeamFxColors);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_4);
        __writer.Write(TrailTiles);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_5);
        __writer.Write(GrappleTiles);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_6);
        __writer.Write(Compositions);
        // The own block repeats the same values under the plain names, so each component is
        // written twice per record.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork(__writer);
    }

    /// <summary>
    /// Emits the seven components under their property names in declaration order, preceded by its
    /// own count.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork(IStateGraphWriter __writer)
    {
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_0);
        __writer.Write(Presentation);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_1);
        __writer.Write(BeamTiles);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_2);
        __writer.Write(BeamPalettes);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_3);
        __writer.Write(HyperBeamFxColors);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_4);
        __writer.Write(TrailTiles);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_5);
        __writer.Write(GrappleTiles);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_6);
        __writer.Write(Compositions);
    }

    /// <summary>
    /// Reports each component as a child under its property descriptor. Only the plain-name
    /// descriptors are used here, never the parenthesized argument ones.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_0, Presentation);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_1, BeamTiles);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_2, BeamPalettes);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_3, HyperBeamFxColors);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_4, TrailTiles);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_5, GrappleTiles);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork_6, Compositions);
    }

    /// <summary>
    /// Visiting consists of the own-field visit alone, since the record has no base state to visit
    /// first.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork(IStateGraphVisitor __visitor)
        => __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_ImportProjectileArtwork(__visitor);
}
