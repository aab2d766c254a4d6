using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Two clears compare equal only when all five saved arguments match.
/// </summary>
internal readonly partial record struct LibraryBackgroundClear(
    [StateGraphArgument] int WorkRamSourceAddress,
    [StateGraphArgument] int WorkRamDestination,
    [StateGraphArgument] int ByteCount,
    [StateGraphArgument] SnesBgTilemapWord FillValue,
    [StateGraphArgument] VramDmaDestination VramDestination);
