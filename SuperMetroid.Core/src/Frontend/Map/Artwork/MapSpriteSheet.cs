/*
 * Draws one map sprite onto a screen-sprite list. The sprite id maps to a frame name, that frame
 * is fetched from the sheet, and it is added at the origin with the given shading. The
 * screen-and-colouring overload only builds that shading first.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map.Artwork;

static partial class MapSpriteSheet
{
    internal static void Draw(
        SpriteSheet sheet,
        MapSpriteId id,
        ScreenSprites sprites,
        Offset16<ScreenPixels> origin,
        MapSpriteScreen screen,
        MapSpriteColouring colouring) =>
        Draw(
            sheet,
            id,
            sprites,
            origin,
            PictureShading.Shaded(MapSpriteShades.Drawn(screen, colouring)));

    internal static void Draw(
        SpriteSheet sheet,
        MapSpriteId id,
        ScreenSprites sprites,
        Offset16<ScreenPixels> origin,
        PictureShading shading)
    {
        // The sprites argument is checked only after the frame lookup, so a bad id fails before a
        // null list is reported.
        Ensure.NotNull(sheet, nameof(sheet));
        Ensure.NotNull(shading, nameof(shading));
        var frame = sheet.Frame(MapSpriteDefinitions.Names[id]);
        Ensure.NotNull(sprites, nameof(sprites)).AddImage(frame, origin, shading);
    }
}
