/*
 * Pairs a typing step of ending text with a stock part count, derives a dotted step name from it,
 * and makes the pair a state graph node. Serialization follows the same two-pass layout as the
 * text region: constructor arguments first, then the same values again as property fields, with
 * the reader rebuilding the value through a reader-taking constructor.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Ending;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public readonly partial record struct EndingTypedStepDefinition(EndingTextTyping Typed, int StockPartCount) : IStateGraphNode
{
    /// <summary>
    /// Builds the name from the key that EndingTypedTextKeys.Installed gives for Typed.Text, a dot,
    /// and Letter followed by the letter count; for a key Credits and Letters 12 the result is
    /// Credits.Letter12. It is computed on each access and is not written by the serializers.
    /// </summary>
    public string Name => $"{EndingTypedTextKeys.Installed.Of(Typed.Text)}.Letter{Typed.Letters}";

    /// <summary>
    /// Typed goes through WriteValue as a nested value rather than through WriteScalar; the
    /// argument pair is then repeated as property fields by the own-field writer.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition_0);
        __writer.WriteValue<EndingTextTyping>(Typed);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition_1);
        __writer.WriteScalar<int>(StockPartCount);
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition(__writer);
    }

    /// <summary>
    /// Writes Typed and StockPartCount under their plain names after announcing two entries.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition_0);
        __writer.WriteValue<EndingTextTyping>(Typed);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition_1);
        __writer.WriteScalar<int>(StockPartCount);
    }

    /// <summary>
    /// No children are reported; Typed is written inline and StockPartCount is a scalar.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EndingTypedStepDefinition)))
        {
            return;
        }

        // Unlike the text region, null is passed where the schema string goes, and no enum is
        // registered.
        __registry.Node<EndingTypedStepDefinition>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypedStepDefinition", Array.Empty<Type>()), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition(__writer);
        }, (__reader) =>
        {
            return new EndingTypedStepDefinition(__reader, default(StateGraphRestore));
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition(__visitor);
        }, null);
    }

    /// <summary>
    /// Static descriptors for the plain and parenthesized entry names used by the two writers
    /// above.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition_0 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypedStepDefinition", "Typed");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition_1 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypedStepDefinition", "StockPartCount");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition_0 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypedStepDefinition", "(Typed)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTypedStepDefinition_1 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTypedStepDefinition", "(StockPartCount)");
}
