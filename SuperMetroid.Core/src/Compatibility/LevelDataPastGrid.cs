/*
 * Pairs a room's blocks of level data past its grid with the number of blocks of space they must
 * fit in, and rejects a pair where the blocks outnumber the space. The record is immutable once
 * built. Both values are written to the state graph in a fixed order and read back in that order
 * by the restoring constructor, with the blocks visited as a child node.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The blocks of level data a room holds past its grid, and the space they must fit in.
/// </summary>
public sealed partial record LevelDataPastGrid<TTerrain> : IStateGraphNode
{
    public LevelDataPastGrid(ImmutableArray<TTerrain> blocks, int spaceBlocks)
    {
        // Equal counts pass: 3 blocks in a space of 3 are accepted, while 4 in a space of 3 throw.
        // Since the length is never negative, any negative space throws.
        if (spaceBlocks < blocks.Length)
        {
            throw new InvalidDataException(
                $"A room level holds {blocks.Length} blocks of data past its grid in a space of {spaceBlocks}.");
        }

        // As a record, equality compares these properties. ImmutableArray equality is by the
        // underlying array, so two values holding equal blocks in different arrays are not equal.
        Blocks = blocks;
        SpaceBlocks = spaceBlocks;
    }

    public ImmutableArray<TTerrain> Blocks { get; }
    public int SpaceBlocks { get; }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1(IStateGraphWriter __writer)
    {
        // Two fields are written, blocks then space, and the reader below must take them in the
        // same order.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1_0);
        __writer.WriteValue(Blocks);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1_1);
        __writer.WriteScalar(SpaceBlocks);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1(IStateGraphVisitor __visitor)
    {
        // Only the blocks are visited, since the space is a scalar.
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1_0, Blocks);
    }

    private void __StateVisit_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1(__visitor);
    }

    #pragma warning disable CS8618, CS9264
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private LevelDataPastGrid(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // This path skips the public constructor's space check, so the restored pair holds
        // whatever was saved.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1_0);
        Blocks = __reader.Read<global::System.Collections.Immutable.ImmutableArray<TTerrain>>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1_1);
        SpaceBlocks = __reader.ReadScalar<int>();
    }
    #pragma warning restore CS8618, CS9264

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Compatibility.LevelDataPastGrid<TTerrain>))) return;
        __registry.Node<global::SuperMetroid.Core.Compatibility.LevelDataPastGrid<TTerrain>>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.LevelDataPastGrid`1", new global::System.Type[] { typeof(TTerrain) }), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1(__writer), static (__reader) => new global::SuperMetroid.Core.Compatibility.LevelDataPastGrid<TTerrain>(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1(__visitor));
        // Registers the immutable array type of the terrain alongside the node, matching the
        // Blocks field.
        __registry.ImmutableArray<TTerrain>();
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.LevelDataPastGrid`1", "Blocks");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_LevelDataPastGrid_1_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.LevelDataPastGrid`1", "SpaceBlocks");
}
