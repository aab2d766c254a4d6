using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Loads an authored indexed 64x8 beam artwork file as the 8x8,
/// four-bit planar characters of one beam combination.</summary>
public sealed partial class BeamTileAtlas : IStateGraphNode
{
    private readonly byte[] pixels;
    private BeamTileAtlas(byte[] pixels) { this.pixels = pixels; }

    /// <summary>Encodes the authored pixels in the cartridge's planar 4bpp tile format.</summary>
    public ReadOnlyMemory<byte> Characters => SnesPlanarTileEncoder.Encode(
        pixels, new Core.Spatial.Extent16<Core.Spatial.ImagePixels>(64, 8), 4);

    public static BeamTileAtlas Load(Stream png, SamusBeamCombination selection)
    {
        // Combinations without authored artwork are rejected before the stream is read.
        BeamTileAtlasDefinitions.RequireArtwork(selection);
        // The 64x8 image holds eight 8x8 tiles, which at 32 bytes per 4bpp tile encode to 256
        // bytes.
        IndexedPngImage image = IndexedPng.Read(png, new Core.Spatial.Extent16<Core.Spatial.ImagePixels>(64, 8));
        // Checked here, so any atlas that is built has passed the 4bpp check.
        SnesPlanarTileEncoder.RequireEncodable(image.Pixels, image.Size, 4);
        return new BeamTileAtlas(image.Pixels.ToArray());
    }
}
