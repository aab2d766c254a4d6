using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// Static tables for the typed completion lines and the digit and colon glyphs that are extracted
/// as sprite parts for the ending's completion text.
/// </summary>
public static partial class EndingCompletionTextSpriteDefinitions
{
    /// <summary>
    /// One entry for each partial state of each line, in typing order: FinalMetroid runs from 1 to
    /// 15, Congratulations from 1 to 21, and TimeColon from 1 to 9. The count restarts at 1 for
    /// each new line. The second argument is always twice the step count, so FinalMetroid 15 pairs
    /// with 30 and Congratulations 21 pairs with 42. Nothing here sorts, deduplicates or checks
    /// these entries, so the list order is the order consumers receive. A skipped or repeated step
    /// will not be caught here.
    /// </summary>
    public static IReadOnlyList<EndingTypedStepDefinition> Typings { get; } =
    [
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 1), 2),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 2), 4),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 3), 6),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 4), 8),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 5), 10),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 6), 12),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 7), 14),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 8), 16),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 9), 18),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 10), 20),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 11), 22),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 12), 24),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 13), 26),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 14), 28),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.FinalMetroid, 15), 30),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 1), 2),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 2), 4),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 3), 6),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 4), 8),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 5), 10),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 6), 12),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 7), 14),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 8), 16),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 9), 18),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 10), 20),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 11), 22),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 12), 24),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 13), 26),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 14), 28),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 15), 30),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 16), 32),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 17), 34),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 18), 36),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 19), 38),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 20), 40),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.Congratulations, 21), 42),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.TimeColon, 1), 2),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.TimeColon, 2), 4),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.TimeColon, 3), 6),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.TimeColon, 4), 8),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.TimeColon, 5), 10),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.TimeColon, 6), 12),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.TimeColon, 7), 14),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.TimeColon, 8), 16),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.TimeColon, 9), 18)
    ];
    /// <summary>
    /// One frame for each glyph needed to draw a time: the digits zero to nine and then the colon.
    /// Every frame uses the same value, 2. The digit names are padded to two places, so an ordinal
    /// string sort of the names gives 00 through 09 in digit order. Keep the names distinct so each
    /// frame stays addressable by its own name.
    /// </summary>
    public static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new CinematicSpriteFrameDefinition("digit-00", CinematicSpritePose.DigitZero, 2),
        new CinematicSpriteFrameDefinition("digit-01", CinematicSpritePose.DigitOne, 2),
        new CinematicSpriteFrameDefinition("digit-02", CinematicSpritePose.DigitTwo, 2),
        new CinematicSpriteFrameDefinition("digit-03", CinematicSpritePose.DigitThree, 2),
        new CinematicSpriteFrameDefinition("digit-04", CinematicSpritePose.DigitFour, 2),
        new CinematicSpriteFrameDefinition("digit-05", CinematicSpritePose.DigitFive, 2),
        new CinematicSpriteFrameDefinition("digit-06", CinematicSpritePose.DigitSix, 2),
        new CinematicSpriteFrameDefinition("digit-07", CinematicSpritePose.DigitSeven, 2),
        new CinematicSpriteFrameDefinition("digit-08", CinematicSpritePose.DigitEight, 2),
        new CinematicSpriteFrameDefinition("digit-09", CinematicSpritePose.DigitNine, 2),
        new CinematicSpriteFrameDefinition("colon", CinematicSpritePose.Colon, 2)
    ];
}
