/*
 * Builds sheet frame names for title sprites and for each typed-letter stage of a title card,
 * using installed keys.
 */
using SuperMetroid.Core.Frontend.Title;

namespace SuperMetroid.Core.Frontend.Title.Artwork;

public static partial class TitleSpriteDefinitions
{
    public static string FrameName(TitleSprite sprite) => $"Title.{TitleSpriteKeys.Installed.Of(sprite)}";
    public static string LetterFrameName(TitleCardTyping typed)
        => $"Title.{TitleCardKeys.Installed.Of(typed.Card)}.Letter{typed.Letters}";
}
