/*
 * Converts a fixed 256x64 indexed PNG of map artwork into 4-bit SNES planar tile bytes. The file
 * also holds the blank HUD tile word and the pause atlas file name and size.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>Exact tilemap glyph bytes recovered from the retained built-in map artwork.</summary>
public sealed partial class MapTileCharacters : IStateGraphNode
{
    private readonly byte[] planar;
    internal MapTileCharacters(byte[] planar) => this.planar = planar;
    public ReadOnlySpan<byte> Characters => planar;

    /// <summary>Read exact visual evidence, not executable CGRAM palette truth.</summary>
    public static MapTileCharacters Read(Stream png)
    {
        var image = IndexedPng.Read(png, new Extent16<ImagePixels>(256, 64));
        // At 4 bits per pixel, 256x64 pixels encode to 8192 bytes, which is 256 tiles of 32 bytes
        // each.
        return new MapTileCharacters(SnesPlanarTileEncoder.Encode(image.Pixels, image.Size, 4));
    }
}

public static partial class MapTileWords
{
    public static readonly MapTileWord HudBlank = new(0x2C1F);
}

public static partial class PauseTileAtlasFormat
{
    public const string FileName = "pause-ui-tiles.png";
    public const int ByteCount = 8192;
}
