/*
 * Provides pixel and ink planes for painting sprite sheets. SpriteSheetCanvas reuses its buffers
 * between calls and hands back a cleared view each time. SpriteSheetComposer allocates fresh
 * arrays for each sheet, lets the layout paint into them, and wraps the result.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Ensure;

namespace SuperMetroid.AssetExtraction.Artwork;

internal sealed partial class SpriteSheetCanvas : IStateGraphNode
{
    private RgbaPixel[] pixels = [];
    private ComposedInk[] inks = [];

    internal SpriteSheetPlanes Cleared(Extent16<ImagePixels> size)
    {
        var count = size.X * size.Y;
        // The buffers only grow: a smaller size reuses the front of the larger arrays, so the next
        // call overwrites any view handed out earlier.
        if (pixels.Length < count)
        {
            pixels    = new RgbaPixel[count];
            inks      = new ComposedInk[count];
        }

        // Slicing to count keeps leftover data from a larger earlier sheet out of the view, and
        // the two clears reset only that slice.
        var view      = new SpriteSheetPlanes(size, pixels.AsSpan(0, count), inks.AsSpan(0, count));
        view.Pixels.Clear();
        view.Inks.Clear();
        return view;
    }
}

internal static partial class SpriteSheetComposer
{
    internal static ComposedSpriteSheet Compose(
        SpriteSheetSources sources,
        int                palette,
        ActorDepth         depth = ActorDepth.InFront)
        => Compose(new SpriteSheetLayout(sources, palette, depth));

    internal static ComposedSpriteSheet Compose(SpriteSheetLayout layout)
    {
        Ensure.NotNull(layout, nameof(layout));
        var size = layout.Size;
        var count = size.X * size.Y;
        var pixels = new RgbaPixel[count];
        var inks   = new ComposedInk[count];
        var document    = layout.Paint(new SpriteSheetPlanes(size, pixels, inks));
        return new ComposedSpriteSheet(size, pixels, inks, document);
    }
}
