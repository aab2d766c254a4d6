namespace SuperMetroid.Core.Escape.Artwork;

using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The escape timer's glyph tables: the digit glyphs in order and every
/// glyph's artwork frame name.
/// </summary>
public static partial class EscapeTimerPresentationDefinitions
{
    /// <summary>The frame name of the timer's label glyph.</summary>
    public const string LabelFrame = "Label";

    /// <summary>
    /// Order is the rule: DigitGlyph indexes this array by the digit's value, so entry n must be
    /// Digit n. Each glyph listed here also needs a FrameNames entry, because FrameName looks every
    /// drawn glyph up there.
    /// </summary>
    internal static readonly EscapeTimerGlyph[] DigitGlyphs =
    {
        EscapeTimerGlyph.Digit0,
        EscapeTimerGlyph.Digit1,
        EscapeTimerGlyph.Digit2,
        EscapeTimerGlyph.Digit3,
        EscapeTimerGlyph.Digit4,
        EscapeTimerGlyph.Digit5,
        EscapeTimerGlyph.Digit6,
        EscapeTimerGlyph.Digit7,
        EscapeTimerGlyph.Digit8,
        EscapeTimerGlyph.Digit9,
    };

    /// <summary>Every timer glyph's roster resource name.</summary>
    internal static readonly IdentityTable<EscapeTimerGlyph, string> FrameNames =
        new(new Dictionary<EscapeTimerGlyph, string>
        {
            [EscapeTimerGlyph.Label] = LabelFrame,
            [EscapeTimerGlyph.Digit0] = "Digit.0",
            [EscapeTimerGlyph.Digit1] = "Digit.1",
            [EscapeTimerGlyph.Digit2] = "Digit.2",
            [EscapeTimerGlyph.Digit3] = "Digit.3",
            [EscapeTimerGlyph.Digit4] = "Digit.4",
            [EscapeTimerGlyph.Digit5] = "Digit.5",
            [EscapeTimerGlyph.Digit6] = "Digit.6",
            [EscapeTimerGlyph.Digit7] = "Digit.7",
            [EscapeTimerGlyph.Digit8] = "Digit.8",
            [EscapeTimerGlyph.Digit9] = "Digit.9",
        });
}
