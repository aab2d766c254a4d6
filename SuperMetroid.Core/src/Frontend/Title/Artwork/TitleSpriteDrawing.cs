/*
 * Adds title sprites and partly typed title cards to the screen sprite list. Frames are looked up
 * in the sheet by the names TitleSpriteDefinitions builds.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Title.Artwork;

public static partial class TitleSpriteDrawing
{
    public static void DrawSprite(SpriteSheet sheet, TitleSprite sprite, ScreenSprites sprites,
        Offset16<ScreenPixels> origin, PictureShading shading)
    {
        ArgumentNullException.ThrowIfNull(shading); ArgumentNullException.ThrowIfNull(sheet); ArgumentNullException.ThrowIfNull(sprites);
        sprites.AddImage(sheet.Frame(TitleSpriteDefinitions.FrameName(sprite)), origin, shading);
    }
    public static void DrawCard(SpriteSheet sheet, TitleCardTyping typed, ScreenSprites sprites,
        Offset16<ScreenPixels> origin, PictureShading shading)
    {
        ArgumentNullException.ThrowIfNull(shading); ArgumentNullException.ThrowIfNull(sheet); ArgumentNullException.ThrowIfNull(sprites);
        // Draws each letter stage from 1 up to the typed count, so a count of zero or less draws
        // nothing. Stages the sheet shows nothing for are skipped. Earlier letters are pushed back
        // by one TypedScroll for each letter typed since: with 3 letters, letter 1 moves two
        // scrolls, letter 2 moves one and letter 3 stays put.
        for (int letter = 1; letter <= typed.Letters; letter++)
        {
            string frame = TitleSpriteDefinitions.LetterFrameName(typed with { Letters = letter });
            if (sheet.ShowsNothing(frame)) continue;
            int elapsedScrolls = typed.Letters - letter;
            Offset16<ScreenPixels> shift = Offset16<ScreenPixels>.Of(
                TitleCardDefinitions.TypedScroll.X * elapsedScrolls, TitleCardDefinitions.TypedScroll.Y * elapsedScrolls);
            sprites.AddImage(sheet.Frame(frame), origin + shift, shading);
        }
    }
}
