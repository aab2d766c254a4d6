using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// One block of a background layer: the tile picture it shows and how that picture is flipped.
/// </summary>
/// <param name="Picture">The tile picture this block shows.</param>
/// <param name="Flips">How the picture is flipped.</param>
public readonly partial record struct RoomBlockCell(RoomCellPicture Picture, BlockMirroring Flips);
