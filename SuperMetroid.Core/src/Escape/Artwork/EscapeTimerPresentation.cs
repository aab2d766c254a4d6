namespace SuperMetroid.Core.Escape.Artwork;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The escape timer's appearance: a label and three two-digit readouts
/// (minutes, seconds, centiseconds), each drawn at its own anchor relative to
/// the timer's screen position, with a readout's two digits a fixed spacing
/// apart.
/// </summary>
public sealed partial class EscapeTimerPresentation : IStateGraphNode
{
    private const int DigitBase = 10;

    internal readonly Dictionary<EscapeTimerAnchor, Offset16<ScreenPixels>> anchors;

    /// <summary>Assembles the presentation from a layout's anchors, which must
    /// name every <see cref="EscapeTimerAnchor"/>, and its digit spacing.</summary>
    internal EscapeTimerPresentation(
        Dictionary<EscapeTimerAnchor, Offset16<ScreenPixels>> anchors, int digitSpacing)
    {
        // Checked here so a layout lacking an anchor fails at construction with a clear message,
        // not later as a missing key inside Draw.
        foreach (var anchor in Enum.GetValues<EscapeTimerAnchor>())
            if (!anchors.ContainsKey(anchor))
                throw new InvalidDataException(
                    $"The escape timer's installed layout has no {anchor} anchor.");

        this.anchors = anchors;
        DigitSpacing = digitSpacing;
    }

    /// <summary>The distance between a digit strip's two digits' anchors,
    /// identical for minutes, seconds, and centiseconds.</summary>
    public int DigitSpacing { get; }

    /// <summary>Adds one sprite for the label and one for each digit of the
    /// minutes, seconds, and centiseconds readouts, each at the timer's screen
    /// position plus its anchor.</summary>
    public void Draw(EscapeTimer timer, SpriteFrameBuffer sprites, SpriteSheet sheet)
    {
        Ensure.NotNull(timer);
        Ensure.NotNull(sprites);
        Ensure.NotNull(sheet);

        // Read once, so all three readouts come from the same value.
        var readout = timer.Readout;
        DrawTiles(EscapeTimerGlyph.Label, Anchor(EscapeTimerAnchor.Label));
        DrawDigitPair(readout.Minutes, Anchor(EscapeTimerAnchor.Minutes));
        DrawDigitPair(readout.Seconds, Anchor(EscapeTimerAnchor.Seconds));
        DrawDigitPair(readout.Centiseconds, Anchor(EscapeTimerAnchor.Centiseconds));

        void DrawDigitPair(int value, Offset16<ScreenPixels> anchor)
        {
            // A readout must lie in 0–99. For 37, glyph 3 goes at the anchor and glyph 7
            // DigitSpacing pixels to its right. A value of 100 or above gives a tens index past
            // DigitGlyphs' ten entries; a negative value gives a negative units index.
            DrawTiles(EscapeTimerComposition.DigitGlyph(value / DigitBase), anchor);
            DrawTiles(EscapeTimerComposition.DigitGlyph(value % DigitBase),
                anchor + new Offset16<ScreenPixels>(DigitSpacing, 0));
        }

        void DrawTiles(EscapeTimerGlyph glyph, Offset16<ScreenPixels> anchor)
        {
            sprites.Add(new ImageSpriteDraw(
                new SpriteSource(SpriteSourceKind.EscapeTimer),
                sheet.Frame(EscapeTimerComposition.FrameName(glyph)),
                timer.ScreenPlace + anchor,
                SpriteMirror.None)
            {
                Shading = PictureShading.Standard,
            });
        }
    }

    private Offset16<ScreenPixels> Anchor(EscapeTimerAnchor anchor) => anchors[anchor];
}
