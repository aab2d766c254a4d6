namespace SuperMetroid.Core.Rooms.Backgrounds;

using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The tiled level plane of one room: the level data's blocks as cells, each collectible
/// in the cell it rests on. The surface <see cref="RoomBackgroundLayer" /> reaches through
/// <see cref="Cells" />.
/// </summary>
public sealed partial class RoomLevelPlane : IStateGraphNode
{
    /// <summary>Pixels per level-data block, the side of every cell this plane hands out.</summary>
    public const int BlockPixels = 16;

    /// <summary>The blocks in row-major order.</summary>
    private readonly RoomBlockAppearance[] blocks;

    /// <summary>The collectible actors resting on the blocks; a block without an entry paints the plane as-is.</summary>
    private readonly Dictionary<int, CollectiblePicture> collectibles;

    /// <summary>The blocks as cells, built on first use.</summary>
    private RoomBlockCells? cells;

    /// <summary>Creates the level plane of one room.</summary>
    /// <param name="size">The room's size in blocks.</param>
    /// <param name="blocks">The blocks in row-major order, <see cref="Size" />'s product of them.</param>
    /// <param name="collectibles">
    /// The collectible actors resting on the blocks, each under its block's row-major index; a
    /// collectible covers its whole block, unmirrored.
    /// </param>
    /// <exception cref="ArgumentException">
    /// Raised when the plane is empty, when <paramref name="blocks" /> does not hold exactly
    /// <see cref="Size" />'s product of entries, or when a <paramref name="collectibles" /> index
    /// lies outside the plane.
    /// </exception>
    public RoomLevelPlane(
        Extent16<RoomBlocks> size,
        ReadOnlySpan<RoomBlockAppearance> blocks,
        IReadOnlyDictionary<int, CollectiblePicture>? collectibles = null)
    {
        // A plane with zero rows or zero columns gives zero here and is rejected below, so every
        // plane has at least one block.
        var needed = size.X * size.Y;
        if (needed == 0 || blocks.Length != needed)
        {
            throw new ArgumentException(
                $"A {size.X}x{size.Y}-block plane needs {needed} blocks; got {blocks.Length}.",
                nameof(blocks));
        }

        Size = size;
        // Copying the span keeps later changes to the caller's memory out of the plane and its
        // cached cells.
        this.blocks = blocks.ToArray();
        // The collectibles are copied too, because the cells are built once and never rebuilt.
        this.collectibles = collectibles is null ? [] : new Dictionary<int, CollectiblePicture>(collectibles);
        // The unsigned cast rejects negative indexes along with those past the end: on a 4x3
        // plane, needed is 12, so only 0 to 11 pass, and -1 becomes 4294967295.
        if (this.collectibles.Keys.Any(block => (uint)block >= (uint)needed))
        {
            throw new ArgumentException(
                $"A collectible lies outside the {size.X}x{size.Y}-block plane.", nameof(collectibles));
        }
    }

    /// <summary>The room's size in blocks.</summary>
    public Extent16<RoomBlocks> Size { get; }

    /// <summary>
    /// The level-data blocks as the plane's cells, a collectible in the cell it rests on.
    /// </summary>
    public RoomBlockCells Cells => cells ??= new RoomBlockCells(
        Size,
        [..blocks.Select((block, index) => collectibles.TryGetValue(index, out var picture)
            ? new RoomBlockCell(RoomCellPicture.Of(picture), BlockMirroring.None)
            : new RoomBlockCell(RoomCellPicture.Of(block), block.Mirroring))]);
}
