using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// The screen window for the mini-map frame: the opening's rectangle at this playfield scroll,
/// over lines 0 to 224 of the screen.
/// </summary>
internal static partial class MapFrameOpening
{
    /// <summary>
    /// Edges are inclusive, hence the minus one: scroll (0, 0) gives x 8 to 247, y 48 to 191;
    /// scroll (4, 8) gives 4 to 243, 40 to 183.
    /// </summary>
    internal static ScreenWindow Window(Offset16<PlanePixels> frameScroll) =>
        ScreenWindow.Of(
            WindowRectangle.Spanning(
                MapFrameDefinitions.OpeningCorner.X - frameScroll.X,
                MapFrameDefinitions.OpeningCorner.Y - frameScroll.Y,
                MapFrameDefinitions.OpeningCorner.X - frameScroll.X + MapFrameDefinitions.OpeningSize.X - 1,
                MapFrameDefinitions.OpeningCorner.Y - frameScroll.Y + MapFrameDefinitions.OpeningSize.Y - 1),
            0,
            224);
}
