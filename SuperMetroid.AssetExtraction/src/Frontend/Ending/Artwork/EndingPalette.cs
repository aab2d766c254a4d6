/*
 * Holds an ending palette as an immutable colour array plus a kind tag, and saves and restores it
 * through the state graph. The public constructor checks the length against the kind and throws on
 * a mismatch: Screen needs 256 colours, LogoCrossfade needs 512, and Run accepts any length.
 * Readers call RequireScreen before treating the colours as a full screen, and Backdrop does the
 * same. The writer and the restoring constructor handle the same two fields in the same order:
 * colours first, then kind. Only colours is reported to visitors as a child.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// Colours that keep their order whole: the backdrop of a whole screen's palette is its first colour.
/// </summary>
public sealed partial class EndingPalette : IStateGraphNode
{
    /// <summary>Sixteen colours under one logo layer on each step.</summary>
    internal const int CrossfadeLayerColours = 16;

    /// <summary>
    /// Length the constructor requires for a LogoCrossfade palette; it matches the 512 in the Kind
    /// summary.
    /// </summary>
    private const int CrossfadeColours = 512;

    /// <summary>
    /// Kept in stored order, so index 0 of a Screen palette is its backdrop colour.
    /// </summary>
    internal readonly ImmutableArray<RgbColor> colours;
    internal readonly Kind kind;

    /// <summary>
    /// A default array throws for every kind, and Screen or LogoCrossfade throw on a wrong length;
    /// for example, a Screen palette built from 255 colours is rejected, while a Run palette of 255
    /// is accepted.
    /// </summary>
    internal EndingPalette(ImmutableArray<RgbColor> colours, Kind kind)
    {
        if (colours.IsDefault ||
            kind == Kind.Screen && colours.Length != 256 ||
            kind == Kind.LogoCrossfade && colours.Length != CrossfadeColours)
            throw new ArgumentException($"An ending {kind} palette does not hold its colours.", nameof(colours));
        this.colours = colours;
        this.kind = kind;
    }

    /// <summary>The first colour of a whole screen's palette.</summary>
    internal RgbColor Backdrop => RequireScreen()[0];

    /// <summary>
    /// Returns the colours only when the kind is Screen, so Backdrop's index 0 and any fixed
    /// offsets into the 256 always fall inside the array; any other kind throws instead.
    /// </summary>
    internal ImmutableArray<RgbColor> RequireScreen()
    {
        if (kind != Kind.Screen)
            throw new InvalidOperationException("This ending palette is not a whole screen's colours.");
        return colours;
    }

    /// <summary>
    /// Field keys pair the full type name with the field name; the writer and the reader look
    /// fields up by these same keys.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette_0 = new("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPalette", "colours");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette_1 = new("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPalette", "kind");

    /// <summary>
    /// Restore order here is just the own fields, since the constructor arguments are not written
    /// separately.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette(IStateGraphWriter __writer)
    {
        // The count of 2 announces how many name/value pairs follow: colours, then kind.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette_0);
        __writer.WriteValue(colours);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette_1);
        __writer.WriteEnum(kind);
    }

    /// <summary>
    /// Only colours is handed on as a child; kind is an enum and is written inline instead.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette_0, colours);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette(__visitor);
    }

    [SetsRequiredMembers]
    private EndingPalette(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Reports the new instance to the reader before any field is read; the fields are then
        // read back in the order the writer used.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette_0);
        // Restoring sets the fields directly, so the length check in the other constructor does
        // not run here.
        colours = __reader.Read<ImmutableArray<RgbColor>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette_1);
        kind = __reader.ReadEnum<EndingPalette.Kind>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration stops at once when Begin returns false; otherwise the node, then the array
        // and enum types its fields hold, are registered.
        if (!__registry.Begin(typeof(EndingPalette))) return;
        __registry.Node<EndingPalette>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPalette"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette(__writer); }, __reader => new EndingPalette(__reader, default(StateGraphRestore)), (__value, __visitor) => { __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPalette(__visitor); });
        __registry.ImmutableArray<RgbColor>();
        __registry.Enum<EndingPalette.Kind>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPalette+Kind"), false);
    }

    /// <summary>How the palette holds its colours: a whole screen holds 256, the logo crossfade 512.</summary>
    internal enum Kind
    {
        /// <summary>A whole screen's palette: 256 colours, the backdrop first.</summary>
        Screen,
        /// <summary>A run of colours of any length.</summary>
        Run,
        /// <summary>512 colours that never stand as a palette: sixteen colours under each logo layer on each
        /// step of the crossfade, read through <see cref="EndingPaletteReading.LogoCrossfadeColour"/>.</summary>
        LogoCrossfade,
    }
}
