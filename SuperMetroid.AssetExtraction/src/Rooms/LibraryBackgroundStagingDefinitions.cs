using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Video;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The WRAM workspace where library backgrounds are staged, and the two clears of it.
/// </summary>
internal static partial class LibraryBackgroundStagingDefinitions
{
    /// <summary>
    /// 16384 is 0x4000, the offset of TilemapStagingAddress within bank $7E, so the two must be
    /// changed together.
    /// </summary>
    internal const int TilemapStagingBankOffset = 16384;
    internal const int TilemapStagingByteCount  = 4096;
    internal const int EnemyBg2StagingByteCount = 4096;
    internal const int TourianStatueGhostByteCount = 1536;
    /// <summary>
    /// This is a VRAM word address, so it lies 32768 bytes into VRAM.
    /// </summary>
    internal const ushort KraidBg2VramDestinationWord = 16384;

    /// <summary>The tilemap is staged at $7E:4000.</summary>
    internal static readonly SnesAddress TilemapStagingAddress =
        new(0x7E, TilemapStagingBankOffset);
    /// <summary>The BG2 graphics are staged at $7E:2000.</summary>
    internal static readonly SnesAddress EnemyBg2StagingAddress =
        new(0x7E, 0x2000);

    /// <summary>
    /// Both clears start at the tilemap staging address. ClearFx clears 3840 bytes, 256 fewer than
    /// ClearBg2's TilemapStagingByteCount. Running either one overwrites whatever the other staged.
    /// </summary>
    internal static readonly LibraryBackgroundClear ClearFx = new(
        (int)TilemapStagingAddress, TilemapStagingBankOffset, 3840,
        new SnesBgTilemapWord(0x184E), VramDmaDestination.FromNative(22656));
    internal static readonly LibraryBackgroundClear ClearBg2 = new(
        (int)TilemapStagingAddress, TilemapStagingBankOffset, TilemapStagingByteCount,
        new SnesBgTilemapWord(0x338), VramDmaDestination.FromNative(18432));
}
