/*
 * Fixed background tiles for drawing the ending percentage as two-tile-high digits followed by a
 * percent sign.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Spatial;

internal static partial class EndingPercentageGlyphDefinitions
{
    internal const int Digits = 10;
    internal static BackgroundTile DigitTop { get; } = new(96, 6, true, PictureFlip.None);
    internal static BackgroundTile DigitBottom { get; } = new(112, 6, true, PictureFlip.None);
    /// <summary>
    /// Each bottom tile number is its top plus 16 (96 to 112, 106 to 122), and the percent top tile
    /// 106 equals DigitTop's 96 plus Digits.
    /// </summary>
    internal static BackgroundTile PercentTop { get; } = new(106, 6, true, PictureFlip.None);
    internal static BackgroundTile PercentBottom { get; } = new(122, 6, true, PictureFlip.None);
}
