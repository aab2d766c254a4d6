/*
 * Holds the ending typewriter texts, a version number and three strings, and makes the record a
 * state graph node. Registration supplies a writer that emits the four properties in order, a
 * reader that rebuilds the record through a private constructor reading them back in that same
 * order, and a visitor that reports the three strings as children. The static field descriptors at
 * the end are used by the writer, the reader and the visitor alike, so renaming one changes the
 * entry name on every side.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public sealed partial record EndingTypewriterDocument : IStateGraphNode
{
    /// <summary>
    /// All four properties are required and init-only, so the public constructor can only be used
    /// with an object initializer that sets every one.
    /// </summary>
    public required int Version { get; init; }

    public required string PercentageHeading { get; init; }

    public required string PercentageDetail { get; init; }

    public required string FinalMessage { get; init; }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EndingTypewriterDocument)))
        {
            return;
        }

        // Null is passed where the schema string goes, and there is no argument section because
        // the record has no positional parameters.
        __registry.Node<EndingTypewriterDocument>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypewriterDocument", Array.Empty<Type>()), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument(__writer);
        }, (__reader) =>
        {
            return new EndingTypewriterDocument(__reader, default(StateGraphRestore));
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument(__visitor);
        }, null);
    }

    /// <summary>
    /// Writes only the own fields, since this record has no constructor arguments to emit first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument(__writer);
    }

    /// <summary>
    /// Entry order is Version, PercentageHeading, PercentageDetail, FinalMessage; the reader
    /// constructor reads in exactly this order, so reordering or adding a property must change both
    /// places along with the count passed to Fields.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_0);
        __writer.WriteScalar<int>(Version);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_1);
        __writer.Write(PercentageHeading);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_2);
        __writer.Write(PercentageDetail);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_3);
        __writer.Write(FinalMessage);
    }

    /// <summary>
    /// Version is left out because it is an int scalar; only the three string properties are handed
    /// to the visitor as children.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_1, PercentageHeading);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_2, PercentageDetail);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_3, FinalMessage);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument(__visitor);
    }

    /// <summary>
    /// Has no body; property values come only from the initializer that the required members
    /// demand.
    /// </summary>
    public EndingTypewriterDocument()
    {
    }

    /// <summary>
    /// SetsRequiredMembers tells the compiler this constructor assigns every required property,
    /// which lets the registered reader callback create the record without an object initializer.
    /// </summary>
    [SetsRequiredMembers]
    private EndingTypewriterDocument(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is reported to the reader through Created before any field is read;
        // then the count and each field marker are read in the same sequence WriteOwn wrote them.
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_0);
        Version = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_1);
        PercentageHeading = __reader.Read<string>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_2);
        PercentageDetail = __reader.Read<string>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_3);
        FinalMessage = __reader.Read<string>();
    }

    /// <summary>
    /// Descriptors for the four property entries, shared by the writer, the reader constructor and
    /// the visitor.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_0 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypewriterDocument", "Version");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_1 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypewriterDocument", "PercentageHeading");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_2 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypewriterDocument", "PercentageDetail");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypewriterDocument_3 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypewriterDocument", "FinalMessage");
}
