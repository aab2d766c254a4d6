/*
 * Describes what is drawn for one grid block: a tileset block index, a collectible's pair block,
 * nothing, or the terrain beyond the room, together with how it is mirrored. The kind is held in
 * shows, and only the slot that kind uses carries data. The constructors put 0 or default in the
 * unused slot, so record equality in effect compares the kind, the meaningful slot and the
 * mirroring. Block and PairBlock throw when read for the wrong kind. Every path that sets
 * Mirroring, including with-expressions and state restore, passes through Validate, and the
 * remaining members write, restore and register the four fields with the state graph.
 */
using System;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// The block the game draws over a grid block the level overwrote.
/// </summary>
public readonly partial record struct RoomBlockAppearance : IStateGraphNode
{
    /// <summary>
    /// Tileset index, meaningful only when shows is Block; Of rejects a negative index, and the
    /// other factories store 0.
    /// </summary>
    private readonly int block;
    /// <summary>
    /// Meaningful only when shows is CollectiblePairBlock; every other factory leaves it default.
    /// </summary>
    private readonly CollectiblePairBlock pairBlock;
    private readonly RoomBlockShown shows;
    /// <summary>
    /// The initializer gives None; every other write goes through the Mirroring init accessor and
    /// therefore through Validate.
    /// </summary>
    private readonly BlockMirroring mirroring = BlockMirroring.None;

    /// <summary>
    /// Mirroring is assigned through its init accessor rather than the field, so even the static
    /// Nothing and BeyondRoom instances pass Validate.
    /// </summary>
    private RoomBlockAppearance(int block, CollectiblePairBlock pairBlock, RoomBlockShown shows, BlockMirroring mirroring)
    {
        this.block = block;
        this.pairBlock = pairBlock;
        this.shows = shows;
        Mirroring = mirroring;
    }

    /// <summary>
    /// Nothing is shown.
    /// </summary>
    public static RoomBlockAppearance Nothing { get; } =
        new(0, default, RoomBlockShown.Nothing, BlockMirroring.None);

    /// <summary>
    /// The terrain beyond the room is shown.
    /// </summary>
    public static RoomBlockAppearance BeyondRoom { get; } =
        new(0, default, RoomBlockShown.BeyondRoom, BlockMirroring.None);

    /// <summary>
    /// How the appearance is shown.
    /// </summary>
    public RoomBlockShown Shows => shows;

    /// <summary>
    /// The shown block of the tileset.
    /// </summary>
    public int Block
    {
        // Reading this for any kind other than Block throws, so callers must test Shows first. The
        // message uses ToString, so for Nothing it reads "The appearance shows nothing, not a
        // block of the tileset."
        get
        {
            if (Shows != RoomBlockShown.Block)
                throw new InvalidOperationException($"The appearance shows {this}, not a block of the tileset.");
            return this.block;
        }
    }

    /// <summary>
    /// The shown pair block of a collectible.
    /// </summary>
    public CollectiblePairBlock PairBlock
    {
        get 
        {
            // Same guard as Block: reading PairBlock on Of(3) throws with "The appearance shows
            // block 3, not a collectible's pair block."
            if (Shows != RoomBlockShown.CollectiblePairBlock)
                throw new InvalidOperationException($"The appearance shows {this}, not a collectible's pair block.");
            return this.pairBlock;
        }
    }

    /// <summary>
    /// How the block is drawn.
    /// </summary>
    public BlockMirroring Mirroring
    {
        get => mirroring;
        // Validate runs on every init, so a with-expression such as the one in WithMirroring
        // cannot store an out-of-range value.
        init => mirroring = Validate(value);
    }

    /// <summary>
    /// A block of the tileset, drawn with <paramref name="mirroring"/>.
    /// </summary>
    public static RoomBlockAppearance Of(int block, BlockMirroring mirroring = BlockMirroring.None) =>
        new(Ensure.AtLeastZero(block, nameof(block)), default, RoomBlockShown.Block, Validate(mirroring));

    /// <summary>
    /// The pair block of a collectible.
    /// </summary>
    public static RoomBlockAppearance Of(CollectiblePairBlock pairBlock) =>
        new(default, pairBlock, RoomBlockShown.CollectiblePairBlock, BlockMirroring.None);

    /// <summary>
    /// Returns the appearance drawn with <paramref name="mirroring"/>.
    /// </summary>
    public RoomBlockAppearance WithMirroring(BlockMirroring mirroring) =>
        this with { Mirroring = mirroring };

    /// <inheritdoc/>
    public override string ToString()
    {
        // Of(5) prints "block 5", and Of(5, BlockMirroring.Both) prints "block 5 mirrored Both".
        // Any shows value not among the four listed throws instead of printing.
        var what = Shows switch
        {
            RoomBlockShown.Block => $"block {block}",
            RoomBlockShown.Nothing => "nothing",
            RoomBlockShown.BeyondRoom => "terrain beyond the room",
            RoomBlockShown.CollectiblePairBlock => $"the {pairBlock}",
            _ => throw new InvalidOperationException($"Undefined shown kind {Shows}."),
        };

        return Mirroring == BlockMirroring.None ? what : $"{what} mirrored {Mirroring}";
    }

    /// <summary>
    /// A value is accepted only when it lies numerically from None to Both inclusive. Of validates
    /// here, and the init accessor then validates the same value again.
    /// </summary>
    private static BlockMirroring Validate(BlockMirroring mirroring) =>
        mirroring is >= BlockMirroring.None and <= BlockMirroring.Both ? mirroring :
        throw new ArgumentOutOfRangeException(nameof(mirroring), mirroring,
            "A block mirrors only horizontally and vertically.");

    /// <summary>
    /// Restore constructor used by the registered reader factory; it reads block, pairBlock, Shows
    /// and Mirroring in the order the writer emits them. shows is taken as read, while Mirroring
    /// goes through its init accessor, so an out-of-range stored value throws from Validate.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomBlockAppearance(
        IStateGraphReader __reader,
        StateGraphRestore __restore)
    {
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_0);
        block = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_1);
        pairBlock = __reader.Read<global::SuperMetroid.Core.Rooms.LevelData.CollectiblePairBlock>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_2);
        shows = __reader.ReadEnum<global::SuperMetroid.Core.Rooms.LevelData.RoomBlockShown>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_3);
        Mirroring = __reader.ReadEnum<global::SuperMetroid.Core.Rooms.LevelData.BlockMirroring>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before registering anything.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance)))
            return;

        // Unlike InstalledRoomLevelStreams, which passes null, this node passes a layout string as
        // its last argument that lists each written field with its type.
        __registry.Node<global::SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance>(
            new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance", global::System.Array.Empty<global::System.Type>()),
            (IStateGraphWriter __writer, global::SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance __value) =>
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance(__writer),
            (IStateGraphReader __reader) =>
                new global::SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance(__reader, default(StateGraphRestore)),
            (global::SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance __value, IStateGraphVisitor __visitor) =>
                __value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance(__visitor),
            "SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance{block:int;pairBlock:SuperMetroid.Core.Rooms.LevelData.CollectiblePairBlock{(Pair):SuperMetroid.Core.Compatibility.CollectibleBlockPairs+Pair;(Look):SuperMetroid.Core.Rooms.Artwork.CollectibleLook;Pair:SuperMetroid.Core.Compatibility.CollectibleBlockPairs+Pair;Look:SuperMetroid.Core.Rooms.Artwork.CollectibleLook;};Shows:SuperMetroid.Core.Rooms.LevelData.RoomBlockShown;Mirroring:SuperMetroid.Core.Rooms.LevelData.BlockMirroring;}");
        // Both enums used by the fields are registered; the boolean argument is false for
        // RoomBlockShown and true for BlockMirroring.
        __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.RoomBlockShown>(
            new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockShown", global::System.Array.Empty<global::System.Type>()), false);
        __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.BlockMirroring>(
            new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BlockMirroring", global::System.Array.Empty<global::System.Type>()), true);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance(IStateGraphWriter __writer)
    {
        // Shows and Mirroring are written through their properties, which return the fields
        // unchanged; the count and order must match the restore constructor.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_0);
        __writer.WriteScalar<int>(block);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_1);
        __writer.WriteValue<global::SuperMetroid.Core.Rooms.LevelData.CollectiblePairBlock>(pairBlock);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_2);
        __writer.WriteEnum<global::SuperMetroid.Core.Rooms.LevelData.RoomBlockShown>(Shows);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_3);
        __writer.WriteEnum<global::SuperMetroid.Core.Rooms.LevelData.BlockMirroring>(Mirroring);
    }

    /// <summary>
    /// The visitor receives no children; pairBlock is written as a value rather than visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance(__visitor);
    }

    /// <summary>
    /// These keys are shared by writing and reading. The last two use the property names Shows and
    /// Mirroring rather than the field names, matching the layout string.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance", "block");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_1 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance", "pairBlock");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_2 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance", "Shows");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockAppearance_3 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance", "Mirroring");
}
