/*
 * Declares a record of palette data for named sequences (Rainbow, ToGrey, FromGrey,
 * FakeDeathToGrey and Normal), plus a version number, and the hooks that let a state graph save,
 * restore and walk it. __StateRegister hands the registry a writer, a reader-based factory and a
 * visitor for this type, and registers the array types its fields use. Writing and reading go
 * field by field in one fixed order, so the two must stay in step.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

public sealed partial record MotherBrainRainbowPaletteDocument : IStateGraphNode
{
    /// <summary>
    /// Every field key below is built from this name, so changing it changes the key of all six
    /// fields.
    /// </summary>
    private const string StateTypeName = "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainRainbowPaletteDocument";

    private static readonly StateGraphField VersionField = new StateGraphField(StateTypeName, "Version");
    private static readonly StateGraphField RainbowField = new StateGraphField(StateTypeName, "Rainbow");
    private static readonly StateGraphField ToGreyField = new StateGraphField(StateTypeName, "ToGrey");
    private static readonly StateGraphField FromGreyField = new StateGraphField(StateTypeName, "FromGrey");
    private static readonly StateGraphField FakeDeathToGreyField = new StateGraphField(StateTypeName, "FakeDeathToGrey");
    private static readonly StateGraphField NormalField = new StateGraphField(StateTypeName, "Normal");

    public required int Version { get; init; }

    public required MotherBrainRainbowPaletteFrameDocument[] Rainbow { get; init; }

    public required MotherBrainRainbowPaletteFrameDocument[] ToGrey { get; init; }

    public required MotherBrainRainbowPaletteFrameDocument[] FromGrey { get; init; }

    public required PaletteRgb5[][] FakeDeathToGrey { get; init; }

    public required MotherBrainRainbowPaletteFrameDocument Normal { get; init; }

    /// <summary>
    /// Needed for object-initializer construction, where callers must set all six required
    /// properties.
    /// </summary>
    public MotherBrainRainbowPaletteDocument()
    {
    }

    /// <summary>
    /// The attribute is valid only because this constructor assigns all six required properties;
    /// adding a required property means assigning it here too.
    /// </summary>
    [SetsRequiredMembers]
    private MotherBrainRainbowPaletteDocument(IStateGraphReader reader, StateGraphRestore restore)
    {
        // Called before any field is read, so the reader already holds this instance while the
        // children are read.
        reader.Created(this);
        // Declares six fields, as WriteOwnState does. The reads below must follow the write order
        // exactly.
        reader.Fields(6);
        reader.Field(VersionField);
        Version = reader.ReadScalar<int>();
        reader.Field(RainbowField);
        Rainbow = reader.Read<MotherBrainRainbowPaletteFrameDocument[]>();
        reader.Field(ToGreyField);
        ToGrey = reader.Read<MotherBrainRainbowPaletteFrameDocument[]>();
        reader.Field(FromGreyField);
        FromGrey = reader.Read<MotherBrainRainbowPaletteFrameDocument[]>();
        reader.Field(FakeDeathToGreyField);
        FakeDeathToGrey = reader.Read<PaletteRgb5[][]>();
        reader.Field(NormalField);
        Normal = reader.Read<MotherBrainRainbowPaletteFrameDocument>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        // When Begin returns false, the method returns without registering anything.
        if (!registry.Begin(typeof(MotherBrainRainbowPaletteDocument)))
        {
            return;
        }

        registry.Node<MotherBrainRainbowPaletteDocument>(
            new StateGraphName(StateTypeName, Array.Empty<Type>()),
            new Action<IStateGraphWriter, MotherBrainRainbowPaletteDocument>((writer, value) => value.WriteStateInRestoreOrder(writer)),
            new Func<IStateGraphReader, MotherBrainRainbowPaletteDocument>(reader => new MotherBrainRainbowPaletteDocument(reader, default(StateGraphRestore))),
            new Action<MotherBrainRainbowPaletteDocument, IStateGraphVisitor>((value, visitor) => value.VisitState(visitor)),
            null);
        registry.Array<MotherBrainRainbowPaletteFrameDocument>();
        // The jagged FakeDeathToGrey field needs both its inner PaletteRgb5[] and its outer
        // PaletteRgb5[][] array registered.
        registry.Array<PaletteRgb5>();
        registry.Array<PaletteRgb5[]>();
    }

    private void WriteStateInRestoreOrder(IStateGraphWriter writer)
    {
        WriteOwnState(writer);
    }

    private void WriteOwnState(IStateGraphWriter writer)
    {
        writer.Fields(6);
        writer.Field(VersionField);
        writer.WriteScalar<int>(Version);
        writer.Field(RainbowField);
        writer.Write(Rainbow);
        writer.Field(ToGreyField);
        writer.Write(ToGrey);
        writer.Field(FromGreyField);
        writer.Write(FromGrey);
        writer.Field(FakeDeathToGreyField);
        writer.Write(FakeDeathToGrey);
        writer.Field(NormalField);
        writer.Write(Normal);
    }

    private void VisitState(IStateGraphVisitor visitor)
    {
        VisitOwnState(visitor);
    }

    private void VisitOwnState(IStateGraphVisitor visitor)
    {
        // Version is not visited because it is a scalar int rather than a child node.
        visitor.Child(RainbowField, Rainbow);
        visitor.Child(ToGreyField, ToGrey);
        visitor.Child(FromGreyField, FromGrey);
        visitor.Child(FakeDeathToGreyField, FakeDeathToGrey);
        visitor.Child(NormalField, Normal);
    }
}
