/*
 * Pairs each Ceres escape warning picture with its overlay text and glyph row count, and derives
 * the picture's size from them. Text and the extension properties all read the one Wordings table.
 * Width is the text's UTF-16 length, and WordCount multiplies that by RowCount.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using System.Collections.Generic;
using System.Collections.Immutable;
namespace SuperMetroid.AssetExtraction.Areas.Ceres;

[StateGraph]
internal static partial class CeresEscapeOverlayPages
{
    internal const string EmergencyText = "EMERGENCY";

    internal const string JapaneseSelfDestructText = "自爆装置が、作動しました";

    internal const string JapaneseEscapeText = "ただちに脱出して下さい";

    private sealed partial record OverlayWording(string Text, int GlyphRows);

    private const int TitleGlyphRows = 1;

    private const int SubtitleGlyphRows = 2;

    /// <summary>
    /// Only the three pictures in All are keys, so Text, Width, RowCount and WordCount throw
    /// KeyNotFoundException for any other picture.
    /// </summary>
    private static readonly Dictionary<CeresEscapeWarningPicture, OverlayWording> Wordings =
        new()
        {
            [CeresEscapeWarningPictures.Emergency] = new(EmergencyText, TitleGlyphRows),
            [CeresEscapeWarningPictures.JapaneseSelfDestructLine] = new(JapaneseSelfDestructText, SubtitleGlyphRows),
            [CeresEscapeWarningPictures.JapaneseEscapeLine] = new(JapaneseEscapeText, SubtitleGlyphRows),
        };

    internal static ImmutableArray<CeresEscapeWarningPicture> All { get; } =
    [
        CeresEscapeWarningPictures.Emergency,
        CeresEscapeWarningPictures.JapaneseSelfDestructLine,
        CeresEscapeWarningPictures.JapaneseEscapeLine,
    ];

    internal static string Text(CeresEscapeWarningPicture page)
    {
        return Wordings[page].Text;
    }

    extension(CeresEscapeWarningPicture page)
    {
        internal int Width
        {
            get
            {
                // Counts the UTF-16 code units of the text, so EMERGENCY gives a width of 9.
                return Text(page).Length;
            }
        }

        internal int RowCount
        {
            get
            {
                return Wordings[page].GlyphRows;
            }
        }

        internal int WordCount
        {
            get
            {
                // EMERGENCY gives a width of 9 times 1 title row, which is 9. Each Japanese line
                // doubles its width because it spans two rows.
                return page.Width * page.RowCount;
            }
        }
    }

}
