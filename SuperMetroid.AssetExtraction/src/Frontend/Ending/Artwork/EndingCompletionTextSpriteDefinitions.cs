/*
 * Holds two fixed, read-only tables for the ending's completion text: a list of typing steps for
 * three lines of text, and a list of sprite frames for the clear-time digits and colon. Both are
 * built once as static property initialisers. They are exposed as IReadOnlyList, so callers can
 * read them but cannot add or remove entries through that interface. Nothing here reads game data:
 * the tables are literal values, and any change to text lengths or the glyph set means editing the
 * entries directly.
 */
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public static partial class EndingCompletionTextSpriteDefinitions
{
    /// <summary>
    /// Forty-five steps grouped by text: OperationWas with counts 1 to 15, CompletedSuccessfully
    /// with 1 to 21, and ClearTime with 1 to 9. Each group runs in ascending order with no gaps. In
    /// every entry the second constructor argument is exactly twice the count; for example,
    /// (CompletedSuccessfully, 21) pairs with 42 and (ClearTime, 9) with 18. Extending a group
    /// should keep both rules, so the next OperationWas step would be count 16 with 32. Anything
    /// that walks the list in order sees every step of one text before the next text starts.
    /// </summary>
    public static IReadOnlyList<EndingTypedStepDefinition> Typings { get; } =
    [
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 1), 2),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 2), 4),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 3), 6),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 4), 8),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 5), 10),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 6), 12),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 7), 14),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 8), 16),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 9), 18),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 10), 20),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 11), 22),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 12), 24),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 13), 26),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 14), 28),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.OperationWas, 15), 30),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 1), 2),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 2), 4),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 3), 6),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 4), 8),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 5), 10),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 6), 12),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 7), 14),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 8), 16),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 9), 18),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 10), 20),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 11), 22),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 12), 24),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 13), 26),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 14), 28),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 15), 30),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 16), 32),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 17), 34),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 18), 36),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 19), 38),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 20), 40),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.CompletedSuccessfully, 21), 42),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.ClearTime, 1), 2),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.ClearTime, 2), 4),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.ClearTime, 3), 6),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.ClearTime, 4), 8),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.ClearTime, 5), 10),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.ClearTime, 6), 12),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.ClearTime, 7), 14),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.ClearTime, 8), 16),
        new EndingTypedStepDefinition(new EndingTextTyping(EndingTypedText.ClearTime, 9), 18)
    ];
    /// <summary>
    /// Eleven frames: one for each decimal digit 0 to 9, named with a zero-padded suffix from
    /// digit-00 to digit-09, followed by the colon. Each frame is tied to its matching ClearTime
    /// pose. Every frame has the same third argument, 2, so no glyph differs from the others in
    /// that value. The names are plain strings, so the compiler does not catch a typo or a
    /// duplicate. Each name appears once, and a new glyph needs both a unique name and its own pose
    /// value.
    /// </summary>
    public static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new CinematicSpriteFrameDefinition("digit-00", CinematicSpritePose.ClearTimeDigit0, 2),
        new CinematicSpriteFrameDefinition("digit-01", CinematicSpritePose.ClearTimeDigit1, 2),
        new CinematicSpriteFrameDefinition("digit-02", CinematicSpritePose.ClearTimeDigit2, 2),
        new CinematicSpriteFrameDefinition("digit-03", CinematicSpritePose.ClearTimeDigit3, 2),
        new CinematicSpriteFrameDefinition("digit-04", CinematicSpritePose.ClearTimeDigit4, 2),
        new CinematicSpriteFrameDefinition("digit-05", CinematicSpritePose.ClearTimeDigit5, 2),
        new CinematicSpriteFrameDefinition("digit-06", CinematicSpritePose.ClearTimeDigit6, 2),
        new CinematicSpriteFrameDefinition("digit-07", CinematicSpritePose.ClearTimeDigit7, 2),
        new CinematicSpriteFrameDefinition("digit-08", CinematicSpritePose.ClearTimeDigit8, 2),
        new CinematicSpriteFrameDefinition("digit-09", CinematicSpritePose.ClearTimeDigit9, 2),
        new CinematicSpriteFrameDefinition("colon", CinematicSpritePose.ClearTimeColon, 2)
    ];
}
