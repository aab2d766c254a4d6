using System.Collections.Frozen;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Frontend.Title.Artwork;

public static partial class TitleShades
{
    private static readonly FrozenDictionary<TitleSpriteColouring, string> DrawnKeys
        = new Dictionary<TitleSpriteColouring, string>
        {
            [TitleSpriteColouring.Text] = "TitleText",
            [TitleSpriteColouring.Logo] = "TitleLogo",
            [TitleSpriteColouring.Copyright] = "TitleCopyright"
        }.ToFrozenDictionary();
    /// <summary>
    /// Throws KeyNotFoundException for a colouring not listed in DrawnKeys.
    /// </summary>
    public static PictureShade Drawn(TitleSpriteColouring colouring) => new(DrawnKeys[colouring], 0);
    /// <summary>
    /// Not reachable through Drawn, since no colouring maps to it.
    /// </summary>
    public static PictureShade RestoredCopyright { get; } = new("TitleRestoredCopyright", 0);
}
