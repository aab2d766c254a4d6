using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// The HUD tile atlas's file name and byte counts.
/// </summary>
public static partial class HudTileAtlasFormat
{
    /// <summary>
    /// The file name.
    /// </summary>
    public const string FileName = "hud-tiles.png";

    /// <summary>
    /// The size in bytes of the tile data a 256x64 image encodes to at 2bpp.
    /// </summary>
    public const int CharacterByteCount = 4096;

    /// <summary>
    /// The atlas's full size in bytes.
    /// </summary>
    public const int ByteCount = 8192;
}
