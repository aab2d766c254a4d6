using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// A background layer of a room: the block grid with its flipping, and the pictures the
/// blocks select.
/// </summary>
/// <param name="Blocks">The layer's block grid, each block's picture selector and flipping.</param>
/// <param name="Pictures">The tile pictures the selectors name.</param>
public sealed partial record RoomBackgroundLayer(RoomBlockCells Blocks, RoomBlockPictureTable Pictures);
