using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// A painted sprite sheet: its pixels, the ink each pixel was painted with, row by row, and the
/// manifest that names its frames.
/// </summary>
internal sealed partial record ComposedSpriteSheet(
    Extent16<ImagePixels> Size,
    RgbaPixel[] Pixels,
    ComposedInk[] Inks,
    SpriteSheetDocument Manifest)
{
    /// <summary>Whether the whole colour table is shown rather than just its first sixteen colours.</summary>
    internal bool ShownWhole { get; init; }
}
