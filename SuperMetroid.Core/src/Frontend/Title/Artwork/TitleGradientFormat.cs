/*
 * Sets the title's count of zoom-range gradient variants and each range's width.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Title.Artwork;

public static partial class TitleGradientFormat
{
    public const int VariantCount = 16;
    public static FloorZoomStep ZoomRangeWidth { get; } = FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 16);
}
