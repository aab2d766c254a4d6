namespace SuperMetroid.Core.Escape.Artwork;

/// <summary>
/// Maps the escape timer's digits to their glyphs, and its glyphs to the
/// artwork frames that picture them.
/// </summary>
public static partial class EscapeTimerComposition
{
    /// <summary>The glyph naming a timer digit, zero by zero: each value indexes
    /// its own glyph directly.</summary>
    public static EscapeTimerGlyph DigitGlyph(int digit)
        => Ensure.Element(EscapeTimerPresentationDefinitions.DigitGlyphs, digit, nameof(digit));

    /// <summary>The artwork catalog's resource name for a timer <paramref
    /// name="glyph"/>.</summary>
    public static string FrameName(EscapeTimerGlyph glyph)
        => EscapeTimerPresentationDefinitions.FrameNames[glyph];
}
