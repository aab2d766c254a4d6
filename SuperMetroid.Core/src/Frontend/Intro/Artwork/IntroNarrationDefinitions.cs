/*
 * Fixed layout and timing values for the intro narration, giving the column span, the first text
 * row and the frame counts for per-character delay and page pauses.
 */
namespace SuperMetroid.Core.Frontend.Intro.Artwork;

public static partial class IntroNarrationDefinitions
{
    public const int FirstColumn                =  1;
    public const int MaximumColumns             = 29;
    public const int FirstTextRow               =  4;
    public const int CharacterDelayFrames       =  5;
    public const int PageOpeningPauseFrames     =  1;
    public const int FinalPageHoldFrames        = 128;
}
