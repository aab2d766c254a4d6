namespace SuperMetroid.Core.Frontend.Menus;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Everything a menu page shows, captured as one frame: the backdrop plane, the
/// page's plane scrolled vertically, and the screen's spritemaps above them, painted
/// over the screen's backdrop colour at one display brightness.
/// </summary>
internal static partial class MenuSceneComposer
{
    internal static LayeredScene Capture(
        MenuScreen screen,
        PicturedPlane backdrop,
        PicturedPlane page,
        int pageVerticalScroll,
        DisplayBrightness brightness)
    {
        // The layers go bottom to top: backdrop, then page, then sprites over both.
        DisplayLayer[] layers =
        {
            new PicturedPlaneLayer(backdrop, Offset16<PlanePixels>.Zero),
            new PicturedPlaneLayer(page, new Offset16<PlanePixels>(0, pageVerticalScroll)),
            screen.SpriteLayer(),
        };
        // Paint reads Backdrop at capture time, so a colour change shows in the next captured
        // frame.
        return new LayeredScene(screen.Paint(), layers, brightness);
    }
}
