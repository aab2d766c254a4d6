/*
 * A serializable record for the Work Robot palette cycle that holds a version number and a jagged
 * array of RGB5 palette frames. The record can round-trip through a state graph: the registry
 * stores a writer, a reader-side constructor and a visitor for it. The writer emits exactly two
 * fields, Version then Frames, and the private constructor reads them back in that same order, so
 * the two sides must change together.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.WorkRobots;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Tracked review/editing JSON for the original Work Robot palette cycle.
/// </summary>
public sealed partial record WorkRobotPaletteCycleDocument : IStateGraphNode
{
    /// <summary>
    /// Field descriptors are cached statically so that the writer and the reader use the same
    /// identifiers for Version and Frames.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument_0 =
        new("SuperMetroid.AssetExtraction.Enemies.WorkRobotPaletteCycleDocument", "Version");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument_1 =
        new("SuperMetroid.AssetExtraction.Enemies.WorkRobotPaletteCycleDocument", "Frames");

    public required int Version { get; init; }

    public required PaletteRgb5[][] Frames { get; init; }

    /// <summary>
    /// Writing in restore order simply delegates to the own-field writer, because the record has no
    /// base fields to write first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument(IStateGraphWriter __writer)
    {
        // The count passed to Fields must match the number of Field/Write pairs that follow, and
        // the reader checks it with Fields(2).
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument_0);
        __writer.WriteScalar(Version);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument_1);
        __writer.Write(Frames);
    }

    /// <summary>
    /// Only Frames is visited as a child; Version is a scalar written with WriteScalar, so it has
    /// no child node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument_1, Frames);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument(__visitor);
    }

    /// <summary>
    /// The public parameterless constructor leaves both required members for an object initializer
    /// or the JSON deserializer to set.
    /// </summary>
    public WorkRobotPaletteCycleDocument()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets this restore constructor satisfy the required Version and Frames
    /// without an initializer. Created is called before any field is read, and the fields are then
    /// read in the same order the writer emits them.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private WorkRobotPaletteCycleDocument(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument_0);
        Version = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument_1);
        Frames = __reader.Read<PaletteRgb5[][]>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(WorkRobotPaletteCycleDocument)))
        {
            return;
        }
        // The reader factory passes default for the StateGraphRestore argument.
        __registry.Node<WorkRobotPaletteCycleDocument>(
            new("SuperMetroid.AssetExtraction.Enemies.WorkRobotPaletteCycleDocument"),
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument(__writer);
            },
            static __reader => new WorkRobotPaletteCycleDocument(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_WorkRobotPaletteCycleDocument(__visitor),
            null);
        // Both the inner array type and the jagged array type are registered, to match the
        // PaletteRgb5[][] shape of Frames.
        __registry.Array<PaletteRgb5>();
        __registry.Array<PaletteRgb5[]>();
    }
}
