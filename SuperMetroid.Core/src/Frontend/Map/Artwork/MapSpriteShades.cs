/*
 * Builds picture-shade descriptors for map sprites. A drawn sprite's shade name joins a fixed
 * prefix with the text keys for its screen and colouring, always at index 0. The highlight shade
 * uses one fixed name, with the animation frame as its index.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Frontend.Map.Artwork;

public static partial class MapSpriteShades
{
    static readonly IdentityTable<
        MapSpriteScreen,
        string> ScreenKeys = new(
        new Dictionary<MapSpriteScreen, string>
        {
            [MapSpriteScreen.FileSelect] = "FileSelect",
            [MapSpriteScreen.Pause] = "Pause",
        });

    static readonly IdentityTable<
        MapSpriteColouring,
        string> ColouringKeys = new(
        new Dictionary<MapSpriteColouring, string>
        {
            [MapSpriteColouring.Labels] = "Labels",
            [MapSpriteColouring.DimLabels] = "DimLabels",
            [MapSpriteColouring.Markers] = "Markers",
            [MapSpriteColouring.DefeatedBossMarker] = "DefeatedBossMarker",
            [MapSpriteColouring.Highlighted] = "Highlighted",
        });

    /// <summary>
    /// For example, Pause with Highlighted yields the name "MapSpritePauseHighlighted" at index 0.
    /// </summary>
    public static PictureShade Drawn(
        MapSpriteScreen screen,
        MapSpriteColouring colouring) => new(
        "MapSprite" + ScreenKeys[screen] + ColouringKeys[colouring], 0);

    public static PictureShade Highlight(MapHighlightFrame frame) => new("MapHighlight", frame.Frame);
}
