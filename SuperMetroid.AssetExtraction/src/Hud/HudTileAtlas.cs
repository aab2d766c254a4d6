using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// The HUD tile atlas read from a 256x64 <c>hud-tiles.png</c>, held as SNES planar 2bpp tile data.
/// </summary>
public sealed partial class HudTileAtlas : IStateGraphNode
{
    private readonly byte[] bytes;

    /// <summary>
    /// The array is stored without copying, so Bytes exposes the caller's own buffer.
    /// </summary>
    internal HudTileAtlas(byte[] bytes)
    {
        this.bytes = bytes;
    }

    /// <summary>
    /// <see cref="HudTileAtlasFormat.ByteCount"/> bytes, starting with the image's SNES planar
    /// 2bpp tile data; any bytes the image does not fill stay zero.
    /// </summary>
    internal System.ReadOnlyMemory<byte> Bytes => bytes;
}
