namespace SuperMetroid.Core.Escape.Artwork;

/// <summary>The escape timer's glyphs: the ten digits and the label. The names after Label are the same glyphs in the order the asset extraction lists them, where a glyph's place is its digit value.</summary>
public enum EscapeTimerGlyph
{
    Digit0,
    Digit1,
    Digit2,
    Digit3,
    Digit4,
    Digit5,
    Digit6,
    Digit7,
    Digit8,
    Digit9,
    Label,
    Colon = Digit0,
    Decimal = Digit1,
    MinuteTens = Digit2,
    MinuteOnes = Digit3,
    SecondTens = Digit4,
    SecondOnes = Digit5,
    CentisecondTens = Digit6,
    CentisecondOnes = Digit7,
    MinuteWord = Digit8,
    MinutePlural = Digit9,
    Remain = Label,
    TimerColon = Label,
}
