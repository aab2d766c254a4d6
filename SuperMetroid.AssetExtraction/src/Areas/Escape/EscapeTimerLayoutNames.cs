using SuperMetroid.Core;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>Versioned names for presentation data shared by asset extraction and runtime gameplay.</summary>
public static partial class EscapeTimerLayoutNames {
    /// <summary>
    /// A glyph's value is its index in Glyphs, so Colon is 0 and MinuteTens is 2.
    /// </summary>
    public static int DigitValue(EscapeTimerGlyph glyph) => Ensure.Listed(EscapeTimerLayoutDefinitions.DigitValues, glyph, nameof(glyph));

    public static string AnchorName(EscapeTimerAnchor anchor) => Ensure.Listed(EscapeTimerLayoutDefinitions.AnchorNames, anchor, nameof(anchor));
}
