/*
 * Holds the three children of the startup cinematic (a backdrop color, the Ceres flight artwork
 * and the Ceres destruction artwork) as an immutable record, and lets the state graph save and
 * rebuild it. Registration gives the registry a writer, a factory and a visitor. The writer emits
 * three named fields in a fixed order, and the factory's private constructor reads them back in
 * that same order. The visitor reports only the two artwork objects as children, because the color
 * is written as a plain value.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// Source-side assembly of the startup cinematic's children.
/// </summary>
public sealed partial record IntroCinematicSceneParts : IStateGraphNode
{
    /// <summary>The backdrop color of the rendered scene.</summary>
    public required RgbColor Backdrop { get; init; }

    /// <summary>The source-side artwork for the Ceres flight stage.</summary>
    public required CeresFlightSourceArtwork CeresFlight { get; init; }

    /// <summary>The artwork for the Ceres destruction stage.</summary>
    public required CeresDestructionArtwork CeresDestruction { get; init; }

    /// <summary>
    /// Callers must set all three required properties in an object initializer; the record itself
    /// checks nothing, and the null checks happen when an IntroCinematicSourceArtwork is built from
    /// it.
    /// </summary>
    public IntroCinematicSceneParts()
    {
    }

    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts(__writer);
    }

    /// <summary>
    /// Declares a count of three, then pairs each field descriptor with its value; the reading
    /// constructor expects exactly this count and order, so adding, removing or reordering a
    /// property means changing both together. Backdrop goes through WriteValue while the two
    /// artworks go through Write.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_0);
        __writer.WriteValue(Backdrop);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_1);
        __writer.Write(CeresFlight);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_2);
        __writer.Write(CeresDestruction);
    }

    /// <summary>
    /// Backdrop is left out because it is written as a value rather than as a child node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_1, CeresFlight);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_2, CeresDestruction);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts(__visitor);
    }

    /// <summary>
    /// Rebuilds an instance from saved fields; SetsRequiredMembers lets this constructor stand in
    /// for the object initializer the required properties otherwise demand. The instance is handed
    /// to Created before any field is read, so the reader already holds it while the children are
    /// read.
    /// </summary>
    [SetsRequiredMembers]
    private IntroCinematicSceneParts(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_0);
        Backdrop = __reader.Read<RgbColor>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_1);
        CeresFlight = __reader.Read<CeresFlightSourceArtwork>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_2);
        CeresDestruction = __reader.Read<CeresDestructionArtwork>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// If Begin returns false the method returns without registering anything. The registered
    /// factory calls the private reading constructor with a default restore argument.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(IntroCinematicSceneParts))) return;
        __registry.Node<IntroCinematicSceneParts>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSceneParts"), static (IStateGraphWriter __writer, IntroCinematicSceneParts __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts(__writer), static (IStateGraphReader __reader) => new IntroCinematicSceneParts(__reader, default), static (IntroCinematicSceneParts __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts(__visitor));
    }

    /// <summary>
    /// Each descriptor pairs the full type name with a property name; indices 0 to 2 match the
    /// write and read order of Backdrop, CeresFlight and CeresDestruction.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_0 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSceneParts", "Backdrop");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_1 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSceneParts", "CeresFlight");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSceneParts_2 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSceneParts", "CeresDestruction");
}
