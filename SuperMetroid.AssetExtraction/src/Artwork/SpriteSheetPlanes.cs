/*
 * Groups a sheet's pixel extent with spans over its RGBA pixels and composed inks.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

readonly ref partial struct SpriteSheetPlanes(
    Extent16<ImagePixels> size,
    Span<RgbaPixel> pixels,
    Span<ComposedInk> inks)
{
    internal Extent16<ImagePixels> Size { get; } = size;

    /// <summary>
    /// The span refers to the caller's memory, so writes through it change the caller's buffer.
    /// </summary>
    internal Span<RgbaPixel> Pixels { get; } = pixels;

    internal Span<ComposedInk> Inks { get; } = inks;
}
