/*
 * Holds the decoded Hyper Beam palette-FX colors as a version number plus an ordered set of color
 * frames, and makes that document restorable through the state graph. Code builds it with an
 * object initializer, which must set both required members. Restoring goes through the private
 * reader constructor, which reads Version and then Frames in the same order the write method emits
 * them. Visiting reports Frames as the one child, and registration adds the PaletteRgb5 array
 * types that Frames needs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Decoded Hyper Beam palette-FX colors.</summary>
public sealed partial record HyperBeamFxColorDocument : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument_0 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorDocument", "Version");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument_1 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorDocument", "Frames");

    /// <summary>
    /// Empty constructor for object initializers; the required modifiers make callers supply both
    /// Version and Frames.
    /// </summary>
    public HyperBeamFxColorDocument()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets the registered reader delegate call this constructor without an
    /// initializer, since the constructor assigns both required members itself.
    /// </summary>
    [SetsRequiredMembers]
    private HyperBeamFxColorDocument(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is reported to the reader before any field is read.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument_0);
        Version = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument_1);
        // Each inner array is one frame of colors, and the outer array keeps the frames in order.
        Frames = __reader.Read<PaletteRgb5[][]>();
    }

    public required int Version { get; init; }

    /// <summary>Palette color frames in order.</summary>
    public required PaletteRgb5[][] Frames { get; init; }

    /// <summary>
    /// No argument entries are written, unlike the record structs, because the reader constructor
    /// rebuilds this type from its two property fields alone.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument_0);
        __writer.WriteScalar<int>(Version);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument_1);
        __writer.Write(Frames);
    }

    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument(IStateGraphVisitor __visitor)
    {
        // Frames is the only member handed to the visitor; Version is a plain scalar.
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument_1, Frames);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(HyperBeamFxColorDocument))) { return; }
        __registry.Node<HyperBeamFxColorDocument>(
            new StateGraphName("SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorDocument"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument(__writer),
            __reader => new HyperBeamFxColorDocument(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_HyperBeamFxColorDocument(__visitor),
            null);
        // Both the inner PaletteRgb5[] and the jagged PaletteRgb5[][] are registered so that
        // Frames can be written and read as nested arrays.
        __registry.Array<PaletteRgb5>();
        __registry.Array<PaletteRgb5[]>();
    }
}
