/*
 * Picks the gradient the title is drawn in for a given zoom. When the title is at its own size,
 * the own-size gradient is used. Otherwise one of sixteen variants is chosen by which fixed-width
 * zoom range holds the zoom. The constructor enforces the variant count that Resolve's range walk
 * depends on.
 */
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Title.Artwork;

/// <summary>The gradients the title screen is shown in: a variant for each range of floor-to-screen zoom, and one
/// for its own size.</summary>
public sealed partial class TitleGradientPresentation : IStateGraphNode
{
    private readonly ScreenGradient[] variants;
    private readonly ScreenGradient ownSize;

    internal TitleGradientPresentation(ScreenGradient[] variants, ScreenGradient ownSize)
    {
        ArgumentNullException.ThrowIfNull(variants);
        if (variants.Length != TitleGradientFormat.VariantCount)
        {
            throw new ArgumentException(
                $"The title has {TitleGradientFormat.VariantCount} gradients, one for each zoom range, not {variants.Length}.", nameof(variants));
        }
        this.variants = variants;
        this.ownSize = ownSize;
    }

    public ScreenGradient Resolve(TitleFloorZoom titleZoom)
    {
        if (titleZoom.IsOwnSize)
        {
            return ownSize;
        }
        FloorZoom zoom = titleZoom.FloorZoom;
        FloorZoom upperBound = FloorZoom.FromFloorPixelsPerScreenPixel(0);

        // Walks every variant but the last, widening the bound by one range width before each
        // test, so variant i covers zooms below i+1 widths. With the zoom at 2.5 widths, bounds 1
        // and 2 fail and bound 3 returns variants[2]. Zooms at fifteen widths or more fall through
        // to the last variant.
        foreach (ScreenGradient variant in variants.AsSpan(..^1))
        {
            upperBound = upperBound.Widened(TitleGradientFormat.ZoomRangeWidth);
            if (zoom < upperBound) return variant;
        }
        return variants[^1];
    }
}
