using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// Every block of one tileset's picture, in block order: the inputs on which each block's
/// picture depends, and which blocks one of the tileset's rooms shows.
/// </summary>
public sealed partial class RoomBlockAppearances : IStateGraphNode
{
    /// <summary>The inputs of each block.</summary>
    internal readonly ImmutableArray<AppearanceInput>[] blocks;

    /// <summary>Which blocks one of the tileset's rooms shows.</summary>
    private readonly bool[] shown;

    /// <param name="blocks">The tileset's blocks' inputs, in block order.</param>
    /// <param name="shownBlocks">The blocks one of the tileset's rooms shows.</param>
    /// <exception cref="InvalidDataException">
    /// A block's inputs are undefined, no blocks are recorded, a showing is out of range,
    /// or a block that no room shows depends on inputs.
    /// </exception>
    public RoomBlockAppearances(IReadOnlyList<ImmutableArray<AppearanceInput>> blocks, IEnumerable<int> shownBlocks)
    {
        // The list is copied, so later changes to the caller's list do not reach this recording.
        this.blocks = Ensure.NotNull(blocks, nameof(blocks)).ToArray();
        // This must come before IsEmpty is used below, since IsEmpty throws on a default
        // ImmutableArray.
        if (this.blocks.Any(inputs => inputs.IsDefault))
        {
            throw new InvalidDataException("A tileset's block appearances leave a block's inputs unrecorded.");
        }
        if (this.blocks.Length == 0)
        {
            throw new InvalidDataException("A tileset's block appearances record no blocks.");
        }
        // There is one flag per block, and Count reads its length.
        this.shown = new bool[this.blocks.Length];
        foreach (int block in Ensure.NotNull(shownBlocks, nameof(shownBlocks)))
        {
            // The unsigned cast rejects negatives in the same test: -1 becomes 4294967295, which
            // is never below the length.
            if ((uint)block >= (uint)this.shown.Length)
            {
                throw new InvalidDataException($"A tileset's block appearances show block {block}, not among its {this.shown.Length} blocks.");
            }
            // A block listed twice is simply shown.
            this.shown[block] = true;
        }
        // This runs only after every showing is read, since a block's showing may come anywhere in
        // the sequence. The rule kept is that a block no room shows has no inputs.
        for (int block = 0; block < this.shown.Length; block++)
        {
            if (!this.shown[block] && !this.blocks[block].IsEmpty)
            {
                throw new InvalidDataException($"A tileset's block appearances give block {block}, which no room shows, inputs to depend on.");
            }
        }
    }

    /// <summary>The number of blocks the recording is of.</summary>
    public int Count => shown.Length;

    /// <summary>Whether one of the tileset's rooms shows the given block.</summary>
    /// <exception cref="InvalidDataException">The block is out of range.</exception>
    public bool Shows(int block)
    {
        // This is the same unsigned range test as in the constructor. Out of range throws
        // InvalidDataException, not an argument exception.
        if ((uint)block >= (uint)shown.Length)
        {
            throw new InvalidDataException($"Block {block} is not among the tileset's {shown.Length} blocks.");
        }
        return shown[block];
    }

    /// <summary>The inputs the block's picture depends on.</summary>
    /// <exception cref="InvalidDataException">The block is shown by no room of the tileset.</exception>
    public ImmutableArray<AppearanceInput> Of(int block)
    {
        // Going through Shows means an out-of-range block throws with Shows's message before this
        // one.
        if (!Shows(block))
        {
            throw new InvalidDataException($"Block {block} is shown by no room of the tileset, which therefore has no picture of it.");
        }
        return blocks[block];
    }

    /// <summary>
    /// Only own fields are written, because the reader constructor rebuilds from them without the
    /// public constructor.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances_0);
        __writer.Write(blocks);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances_1);
        __writer.Write(shown);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances_0, blocks);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances_1, shown);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances(__visitor);
    }
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomBlockAppearances(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The public constructor's checks are not repeated on restore, so the arrays are taken as
        // read.
        __reader.Created(this);
        // The field count and order must match the writer: blocks, then shown.
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances_0);
        blocks = __reader.Read<ImmutableArray<AppearanceInput>[]>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances_1);
        shown = __reader.Read<bool[]>();
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomBlockAppearances))) { return; }
        __registry.Node<RoomBlockAppearances>(new StateGraphName("SuperMetroid.Core.Rooms.Artwork.RoomBlockAppearances"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances(__writer), __reader => new RoomBlockAppearances(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances(__visitor));
        // These register the element and array types of both fields.
        __registry.ImmutableArray<AppearanceInput>();
        __registry.Array<ImmutableArray<AppearanceInput>>();
        __registry.Array<bool>();
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances_0 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBlockAppearances", "blocks");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Artwork_RoomBlockAppearances_1 = new StateGraphField("SuperMetroid.Core.Rooms.Artwork.RoomBlockAppearances", "shown");
}
