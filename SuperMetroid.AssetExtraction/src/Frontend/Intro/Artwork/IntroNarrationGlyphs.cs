/*
 * Defines which characters narration text may contain and tests a single character against that
 * set.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

[StateGraph]
public static partial class IntroNarrationGlyphs
{
    public const string Alphabet = " ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.,'!";

    /// <summary>
    /// Matching is ordinal, so 'A' passes but lowercase 'a' does not.
    /// </summary>
    public static bool IsSupportedGlyph(char character)
    {
        return Alphabet.Contains(character, StringComparison.Ordinal);
    }
}
