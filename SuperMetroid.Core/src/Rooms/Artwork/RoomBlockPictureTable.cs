using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// Holds no sheet and no appearance, so a cell's picture is a lookup instead
/// of a render pass.
/// </summary>
public sealed partial class RoomBlockPictureTable : IStateGraphNode
{
    private readonly LayeredPicture?[] blocks;
    private readonly Dictionary<CollectiblePicture, LayeredPicture> collectibles;

    /// <summary>
    /// The collectibles are copied, so later changes to the caller's dictionary don't reach this
    /// table. The blocks array is kept as passed.
    /// </summary>
    internal RoomBlockPictureTable(
        LayeredPicture?[] blocks,
        IReadOnlyDictionary<CollectiblePicture, LayeredPicture> collectibles)
    {
        this.blocks = Ensure.NotNull(blocks);
        this.collectibles = new Dictionary<CollectiblePicture, LayeredPicture>(Ensure.NotNull(collectibles));
    }

    /// <summary>
    /// A table sized to the sheet with no picture drawn.
    /// </summary>
    /// <exception cref="ArgumentNullException"><paramref name="sheet" /> is null.</exception>
    internal static RoomBlockPictureTable NoneDrawn(RoomBlockSheet sheet)
    {
        // Sized to the sheet's input count, as the resolver's Build does, so block indexes line
        // up.
        var blocks = new LayeredPicture?[Ensure.NotNull(sheet).Inputs.Count];

        return new RoomBlockPictureTable(blocks, new Dictionary<CollectiblePicture, LayeredPicture>());
    }

    public int Blocks => blocks.Length;

    /// <summary>
    /// Every shown collectible that has a picture.
    /// </summary>
    internal IReadOnlyDictionary<CollectiblePicture, LayeredPicture> Collectibles => collectibles;

    public LayeredPicture? Picture(RoomCellPicture shown)
    {
        // Checked first, so an empty cell never reaches the block index lookup.
        if (shown.ShowsNothing)
            return null;

        // A collectible with no picture gives null. A block index outside the array throws.
        return shown.ShowsCollectible
            ? collectibles.GetValueOrDefault(shown.Collectible)
            : blocks[shown.Block];
    }
}
