using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Two clears compare equal only when all five saved arguments match.
/// </summary>
internal readonly record struct LibraryBackgroundClear(
    [StateArgument] int WorkRamSourceAddress,
    [StateArgument] int WorkRamDestination,
    [StateArgument] int ByteCount,
    [StateArgument] SnesBgTilemapWord FillValue,
    [StateArgument] VramDmaDestination VramDestination);
