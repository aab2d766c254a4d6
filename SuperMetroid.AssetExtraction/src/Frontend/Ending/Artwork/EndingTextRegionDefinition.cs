/*
 * Describes one text region of ending artwork by row, column, width and style, and makes it a
 * state graph node. Registration hands the registry three callbacks: a writer that emits the
 * constructor arguments and then the same values again as named property fields, a reader that
 * rebuilds the value through a reader-taking constructor, and a visitor that reports no children.
 * The static field descriptors at the end name each entry the writers emit.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public readonly partial record struct EndingTextRegionDefinition(
    int Row,
    int Column,
    int Width,
    EndingTextStyle Style) : IStateGraphNode
{
    /// <summary>
    /// Writes the four positional constructor arguments under their parenthesized names, each
    /// preceded by its Field marker, then appends the property fields through the own-field writer,
    /// so every value appears twice in the stream; for example Row 3 is written once as (Row) and
    /// once as Row.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_0);
        __writer.WriteScalar<int>(Row);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_1);
        __writer.WriteScalar<int>(Column);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_2);
        __writer.WriteScalar<int>(Width);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_3);
        __writer.WriteEnum<EndingTextStyle>(Style);
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition(__writer);
    }

    /// <summary>
    /// Fields(4) announces the entry count before the entries, so adding a property means changing
    /// this count, the Field and Write pairs, and the schema string in __StateRegister together.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_0);
        __writer.WriteScalar<int>(Row);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_1);
        __writer.WriteScalar<int>(Column);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_2);
        __writer.WriteScalar<int>(Width);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_3);
        __writer.WriteEnum<EndingTextStyle>(Style);
    }

    /// <summary>
    /// Reports no children because Row, Column and Width are scalars and Style is an enum, and none
    /// of them is handed to the visitor.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition(__visitor);
    }

    /// <summary>
    /// Explicit interface implementation, reachable only through IStateGraphNode, that forwards to
    /// the static registration.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false this call registers nothing, neither the node nor the enum
        // below.
        if (!__registry.Begin(typeof(EndingTextRegionDefinition)))
        {
            return;
        }

        // Registers the node under its full type name with no type arguments, together with the
        // write, read and visit callbacks and a schema string that lists the argument entries
        // (Row) through (Style) before the property entries, the same order the restore-order
        // writer produces.
        __registry.Node<EndingTextRegionDefinition>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition", Array.Empty<Type>()), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition(__writer);
        }, (__reader) =>
        {
            return new EndingTextRegionDefinition(__reader, default(StateGraphRestore));
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition(__visitor);
        }, "SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition{(Row):int;(Column):int;(Width):int;(Style):SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle;Row:int;Column:int;Width:int;Style:SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle;}");
        // The Style enum is registered alongside the node, since the node's stream contains
        // EndingTextStyle values.
        __registry.Enum<EndingTextStyle>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle", Array.Empty<Type>()), false);
    }

    /// <summary>
    /// Descriptors for the property entries; each pairs the declaring type name with a field name,
    /// and being static, one instance serves every write.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_0 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition", "Row");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_1 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition", "Column");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_2 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition", "Width");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_3 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition", "Style");
    /// <summary>
    /// Descriptors for the constructor-argument entries; the parentheses keep them distinct from
    /// the same-named property entries.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_0 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition", "(Row)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_1 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition", "(Column)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_2 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition", "(Width)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingTextRegionDefinition_3 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingTextRegionDefinition", "(Style)");
}
