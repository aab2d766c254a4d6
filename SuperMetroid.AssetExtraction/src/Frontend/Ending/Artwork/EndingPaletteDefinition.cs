/*
 * Lists each ending palette id with the kind and length of its colours, and registers that entry
 * type and the table for the state graph. Each EndingPaletteDefinition is a two-field record
 * struct. When saved, it writes its constructor arguments under parenthesised keys, then writes
 * the same two values again under its field keys. The registry also gets a shape string naming all
 * four keys and their types. The table maps four ids to 256-colour whole screens, two ids to
 * 16-colour runs and one id to the 512-colour logo crossfade.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// One ending palette's entry: how it holds its colours and how many it holds.
/// </summary>
/// <param name="Kind">How the palette holds its colours.</param>
/// <param name="ColorCount">Its length in colours.</param>
internal readonly partial record struct EndingPaletteDefinition(EndingPaletteKind Kind, int ColorCount) : IStateGraphNode
{
    /// <summary>
    /// Keys for the two properties as fields.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition_0 = new("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteDefinition", "Kind");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition_1 = new("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteDefinition", "ColorCount");
    /// <summary>
    /// Keys in parentheses mark the same values written as constructor arguments, so the record can
    /// be rebuilt through its constructor.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition_0 = new("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteDefinition", "(Kind)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition_1 = new("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteDefinition", "(ColorCount)");

    /// <summary>
    /// Writes the two arguments first, then calls the own-field writer; each value is therefore
    /// stored twice, under different keys.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition_0);
        __writer.WriteEnum(Kind);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition_1);
        __writer.WriteScalar(ColorCount);
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition_0);
        __writer.WriteEnum(Kind);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition_1);
        __writer.WriteScalar(ColorCount);
    }

    /// <summary>
    /// No child nodes: Kind is an enum and ColorCount is an int, both written inline.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EndingPaletteDefinition))) return;
        // The closing string gives the node's shape: the two argument keys and the two field keys,
        // each with its type, in the order they are written.
        __registry.Node<EndingPaletteDefinition>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteDefinition"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition(__writer); }, __reader => new EndingPaletteDefinition(__reader, default(StateGraphRestore)), (__value, __visitor) => { __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingPaletteDefinition(__visitor); }, "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteDefinition{(Kind):SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteKind;(ColorCount):int;Kind:SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteKind;ColorCount:int;}");
        __registry.Enum<EndingPaletteKind>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteKind"), false);
    }
}

internal static partial class EndingPaletteDefinitions
{
    /// <summary>The length of a run palette in colours.</summary>
    private const int RunColorCount = 16;

    /// <summary>The ending's palettes by id.</summary>
    internal static readonly IReadOnlyDictionary<EndingPaletteId, EndingPaletteDefinition> Palettes =
        new Dictionary<EndingPaletteId, EndingPaletteDefinition>
        {
            [EndingPaletteId.Escape] = new(EndingPaletteKind.WholeScreen, 256),
            [EndingPaletteId.PostCredits] = new(EndingPaletteKind.WholeScreen, 256),
            [EndingPaletteId.Credits] = new(EndingPaletteKind.WholeScreen, 256),
            [EndingPaletteId.Explosion] = new(EndingPaletteKind.WholeScreen, 256),
            [EndingPaletteId.FinalGunship] = new(EndingPaletteKind.Run, RunColorCount),
            [EndingPaletteId.LogoInitial] = new(EndingPaletteKind.Run, 0x10),
            [EndingPaletteId.LogoCrossfade] = new(EndingPaletteKind.LogoCrossfade, 512),
        };

    /// <summary>
    /// Registers the id enum and the id-to-definition map type after the class name; the definition
    /// type itself registers through its own method.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EndingPaletteDefinitions))) return;
        __registry.Name(typeof(EndingPaletteDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteDefinitions"));
        __registry.Enum<EndingPaletteId>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingPaletteId"), false);
        __registry.Map<EndingPaletteId, EndingPaletteDefinition>();
    }
}
