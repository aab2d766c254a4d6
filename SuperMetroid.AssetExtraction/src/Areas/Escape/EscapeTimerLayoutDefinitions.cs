/*
 * Holds the fixed lists that name the escape-timer glyphs and anchors and the format version of
 * the layout file. Lookup tables derived from those lists let glyphs and anchors be turned into
 * numbers and JSON key names elsewhere.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Escape.Artwork;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>Versioned names for presentation data shared by asset extraction and runtime gameplay.</summary>
[SuppressMessage("Design", "CA1810:Initialize reference type static fields inline", Justification = "All collections are computed from one source and initialised once.")]
public static partial class EscapeTimerLayoutDefinitions {
    /// <summary>
    /// Loading accepts only a document whose Version equals this value exactly.
    /// </summary>
    public const int Version = 2;
    public const string FileName = "escape-timer.json";

    /// <summary>
    /// Order matters here, because DigitValues gives each glyph its position in this list: Colon is
    /// 0, MinuteTens is 2, and Remain is 10.
    /// </summary>
    public static IReadOnlyList<EscapeTimerGlyph> Glyphs { get; } = ImmutableCollectionsMarshal.AsImmutableArray([
        EscapeTimerGlyph.Colon, EscapeTimerGlyph.Decimal,
        EscapeTimerGlyph.MinuteTens, EscapeTimerGlyph.MinuteOnes,
        EscapeTimerGlyph.SecondTens, EscapeTimerGlyph.SecondOnes,
        EscapeTimerGlyph.CentisecondTens, EscapeTimerGlyph.CentisecondOnes,
        EscapeTimerGlyph.MinuteWord, EscapeTimerGlyph.MinutePlural, EscapeTimerGlyph.Remain
    ]);

    /// <summary>
    /// Loading walks this list in order and expects its count to match the number of anchors in the
    /// file, four here.
    /// </summary>
    public static IReadOnlyList<EscapeTimerAnchor> Anchors { get; } = ImmutableCollectionsMarshal.AsImmutableArray([
        EscapeTimerAnchor.Label, EscapeTimerAnchor.Minutes, EscapeTimerAnchor.Seconds, EscapeTimerAnchor.Centiseconds
    ]);

    /// <summary>
    /// Static initialisers run in textual order, so this must stay below Glyphs. ToDictionary would
    /// throw if Glyphs ever held the same glyph twice.
    /// </summary>
    internal static readonly IReadOnlyDictionary<EscapeTimerGlyph, int> DigitValues = Glyphs.Select((glyph, index) => (glyph, index)).ToDictionary();

    /// <summary>
    /// These strings become the JSON property names under Anchors, so renaming one makes earlier
    /// files fail to load.
    /// </summary>
    internal static readonly IReadOnlyDictionary<EscapeTimerAnchor, string> AnchorNames = new Dictionary<EscapeTimerAnchor, string>() {
        [EscapeTimerAnchor.Label] = "Label",
        [EscapeTimerAnchor.Minutes] = "Minutes",
        [EscapeTimerAnchor.Seconds] = "Seconds",
        [EscapeTimerAnchor.Centiseconds] = "Centiseconds"
    };
}
