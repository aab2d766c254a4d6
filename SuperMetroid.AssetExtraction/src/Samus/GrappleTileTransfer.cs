/*
 * Describes one copy of a 4BPP block into VRAM: which installed artwork to read, where in the
 * atlas it starts, and how many bytes to move. The explicit constructor range-checks the byte
 * count and keeps the other two values as given, and Deconstruct gives back the positional form
 * the constructor takes. The state-graph members write the three values twice, first as
 * constructor arguments and then as properties. They register a shape string listing all six
 * entries and report no children on visit.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// One 4BPP source block copied into VRAM during a Grapple tile-set tick.
/// </summary>
public readonly partial record struct GrappleTileTransfer : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_0 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.GrappleTileTransfer", "Asset");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_1 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.GrappleTileTransfer", "AtlasOffset");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_2 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.GrappleTileTransfer", "ByteCount");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_0 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.GrappleTileTransfer", "(Asset)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_1 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.GrappleTileTransfer", "(AtlasOffset)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_2 =
        new StateGraphField("SuperMetroid.AssetExtraction.Samus.GrappleTileTransfer", "(ByteCount)");

    /// <summary>
    /// Parameter names match the property names so the type reads like a positional record, and
    /// Deconstruct uses the same order.
    /// </summary>
    public GrappleTileTransfer(
        InstalledArtworkId Asset,
        int AtlasOffset,
        int ByteCount)
    {
        this.Asset = Asset;
        this.AtlasOffset = AtlasOffset;
        // Only ByteCount is checked, against 0 through 0xFFFF inclusive, which is the range of a
        // 16-bit count; 0x10000 lies outside it. Asset and AtlasOffset are stored without a check.
        this.ByteCount = Ensure.BetweenInclusive(0, 0xFFFF, ByteCount);
    }

    /// <summary>
    /// As a record struct, equality and hashing cover all three values, so two transfers with the
    /// same asset, offset and count compare equal.
    /// </summary>
    public InstalledArtworkId Asset { get; init; }
    public int AtlasOffset { get; init; }
    public int ByteCount { get; init; }

    /// <summary>
    /// Allows var (asset, offset, count) = transfer, in the same order as the constructor
    /// parameters.
    /// </summary>
    public void Deconstruct(out InstalledArtworkId Asset, out int AtlasOffset, out int ByteCount)
    {
        Asset = this.Asset;
        AtlasOffset = this.AtlasOffset;
        ByteCount = this.ByteCount;
    }

    /// <summary>
    /// Writes three argument entries and then three property entries, matching the shape string.
    /// For example, a transfer with AtlasOffset 0x200 and ByteCount 0x40 emits 0x200 and 0x40
    /// twice, in that order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_0);
        __writer.WriteEnum<InstalledArtworkId>(Asset);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_1);
        __writer.WriteScalar<int>(AtlasOffset);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_2);
        __writer.WriteScalar<int>(ByteCount);
        __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_0);
        __writer.WriteEnum<InstalledArtworkId>(Asset);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_1);
        __writer.WriteScalar<int>(AtlasOffset);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer_2);
        __writer.WriteScalar<int>(ByteCount);
    }

    /// <summary>
    /// Empty: the enum and the two ints hold no child nodes.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the node and the enum are not registered again from here.
        if (!__registry.Begin(typeof(GrappleTileTransfer))) { return; }
        __registry.Node<GrappleTileTransfer>(
            new StateGraphName("SuperMetroid.AssetExtraction.Samus.GrappleTileTransfer"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer(__writer),
            __reader => new GrappleTileTransfer(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_GrappleTileTransfer(__visitor),
            "SuperMetroid.AssetExtraction.Samus.GrappleTileTransfer{(Asset):SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId;(AtlasOffset):int;(ByteCount):int;Asset:SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId;AtlasOffset:int;ByteCount:int;}");
        // InstalledArtworkId is registered because Asset is written with WriteEnum.
        __registry.Enum<InstalledArtworkId>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.InstalledArtworkId"), false);
    }
}
