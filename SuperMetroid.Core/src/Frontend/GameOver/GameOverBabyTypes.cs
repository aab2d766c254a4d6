/*
 * Declares the game over baby's frames, cries and colourings, and the game over menu's phases and
 * outcomes.
 */
namespace SuperMetroid.Core.Frontend.GameOver;

public enum GameOverBabyFrame
{
    Closed,
    Middle,
    Open,
}

public enum GameOverBabySound
{
    HighCry,
    HitchedCry,
    LowCry,
}

public enum GameOverBabyColouring
{
    Idle,
    ClosedCry,
    MiddleCry,
    OpenCry,
}

internal enum GameOverBabySegment
{
    Crying,
}

public enum GameOverMenuPhase
{
    Initialize,
    WaitForInitialMusic,
    FadeIn,
    Main,
    FadeOutToContinue,
    FadeOutToTitle,
    BlackHold,
}

/// <summary>
/// Continue starts at 1, so CeresArrival is 2, Title is 3 and zero names no outcome.
/// </summary>
public enum GameOverMenuOutcome
{
    Continue = 1,
    CeresArrival,
    Title,
}
