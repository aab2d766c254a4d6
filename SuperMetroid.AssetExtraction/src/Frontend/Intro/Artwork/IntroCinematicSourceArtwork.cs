/*
 * Builds the extraction-side root for the startup cinematic's artwork from an
 * IntroCinematicSceneParts, copying its backdrop and two artwork children into get-only
 * properties, and makes that root saveable in the state graph. The public constructor checks the
 * parts and both children with Ensure.NotNull, then composes a runtime IntroCinematicArtwork from
 * them, so any exception from that composition stops construction. The state-graph members write
 * the three fields in a fixed order, read them back in that order through a protected constructor,
 * and report the two artworks to visitors.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// Extraction/source-side state-graph root for the persistable startup-cinematic
/// child artworks. It is not the generic artwork abstraction, nor the player's runtime
/// startup-cinematic artwork.
/// </summary>
public partial class IntroCinematicSourceArtwork : IStateGraphNode
{
    /// <summary>
    /// Takes the children from <paramref name="parts"/> and validates them once by
    /// composing a runtime startup-cinematic artwork from them.
    /// </summary>
    public IntroCinematicSourceArtwork(IntroCinematicSceneParts parts)
    {
        // The parts object is checked before its members are read; each child then gets its own
        // check, labelled with a path such as parts.CeresFlight. Backdrop is copied without a
        // check.
        Ensure.NotNull(parts, nameof(parts));
        Backdrop = parts.Backdrop;
        CeresFlight = Ensure.NotNull(
            parts.CeresFlight,
            $"{nameof(parts)}.{nameof(parts.CeresFlight)}");
        CeresDestruction = Ensure.NotNull(
            parts.CeresDestruction,
            $"{nameof(parts)}.{nameof(parts.CeresDestruction)}");
        // The runtime artwork validates the composition; the value itself is discarded.
        _ = new IntroCinematicArtwork(
            Backdrop,
            CeresFlight.Flight,
            CeresDestruction);
    }

    internal RgbColor Backdrop { get; }

    /// <summary>
    /// Only the Flight member of this source-side artwork feeds the runtime composition, while the
    /// whole object is what gets saved.
    /// </summary>
    internal CeresFlightSourceArtwork CeresFlight { get; }

    internal CeresDestructionArtwork CeresDestruction { get; }

    protected void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork(__writer);
    }

    /// <summary>
    /// Emits a count of three and then each descriptor with its value, in the order the reading
    /// constructor and RestoreOwn expect.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_0);
        __writer.WriteValue(Backdrop);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_1);
        __writer.Write(CeresFlight);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_2);
        __writer.Write(CeresDestruction);
    }

    /// <summary>
    /// Writes the same three fields in the same layout as WriteOwn, so its output matches what the
    /// reading constructor expects.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_0);
        __writer.WriteValue(Backdrop);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_1);
        __writer.Write(CeresFlight);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_2);
        __writer.Write(CeresDestruction);
    }

    /// <summary>
    /// Backdrop is a plain value with no node to visit, so only the two artworks are reported.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_1, CeresFlight);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_2, CeresDestruction);
    }

    protected void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork(__visitor);
    }

    /// <summary>
    /// Walks the same count and field order as the writer but hands the values already held to
    /// Fixed instead of assigning new ones; the get-only properties can only be set in a
    /// constructor.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork(IStateGraphReader __reader)
    {
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_0);
        __reader.Fixed(Backdrop);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_1);
        __reader.Fixed(CeresFlight);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_2);
        __reader.Fixed(CeresDestruction);
    }

    /// <summary>
    /// Rebuilds an instance from saved fields, handing it to Created before any field is read.
    /// Unlike the public constructor, it runs no null checks and composes no runtime artwork, so
    /// restored values are kept as read.
    /// </summary>
    [SetsRequiredMembers]
    protected IntroCinematicSourceArtwork(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_0);
        Backdrop = __reader.Read<RgbColor>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_1);
        CeresFlight = __reader.Read<CeresFlightSourceArtwork>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_2);
        CeresDestruction = __reader.Read<CeresDestructionArtwork>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Returns at once when Begin reports false; otherwise registers the type under its full name
    /// with a writer through WriteRestoreOrder, a factory calling the protected constructor with a
    /// default restore argument, and a visitor.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(IntroCinematicSourceArtwork))) return;
        __registry.Node<IntroCinematicSourceArtwork>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSourceArtwork"), static (IStateGraphWriter __writer, IntroCinematicSourceArtwork __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork(__writer), static (IStateGraphReader __reader) => new IntroCinematicSourceArtwork(__reader, default), static (IntroCinematicSourceArtwork __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork(__visitor));
    }

    /// <summary>
    /// Descriptors 0 to 2 name Backdrop, CeresFlight and CeresDestruction, matching the order used
    /// by each write and read method above.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_0 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSourceArtwork", "Backdrop");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_1 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSourceArtwork", "CeresFlight");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSourceArtwork_2 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSourceArtwork", "CeresDestruction");
}
