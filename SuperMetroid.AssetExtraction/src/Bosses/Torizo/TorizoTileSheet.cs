using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.Torizo;

/// <summary>
/// Identifies one recovered 8×8 four-bit tile-sheet page and the amount of that
/// page to convert into a reviewable PNG.
/// </summary>
/// <param name="Page">Torizo tile page supplying the four-bit records.</param>
/// <param name="ByteCount">
/// Record bytes to include from offset zero. There are 32 bytes per tile, so
/// 4096 eight-by-eight tiles need 131,072 bytes.
/// </param>
/// <param name="FileName">Stable PNG file name to publish under the asset output root.</param>
internal readonly partial record struct TorizoTileSheet(
    TorizoTilePage Page,
    int ByteCount,
    string FileName);
