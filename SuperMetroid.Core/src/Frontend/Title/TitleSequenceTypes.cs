/*
 * Declares the title sequence's opening music choice, cards, card cues, phases, outcomes and skip
 * stages. Members count from zero in declaration order unless a value is set.
 */
namespace SuperMetroid.Core.Frontend.Title;

public enum TitleOpeningMusic
{
    /// <summary>Queue the opening theme from the cue's initial frame.</summary>
    Queue,
    /// <summary>Do not select an opening theme.</summary>
    Skip,
}

public enum TitleCard
{
    Year,
    Nintendo,
    Presents,
    MetroidThree,
}

public enum TitleCardCue
{
    RemoveCard,
    StartLowerPan,
    StartUpperPan,
    StartDownwardPan,
    StartFinalZoom,
}

/// <summary>
/// YearText is 0 and so is the default of an unset phase.
/// </summary>
public enum TitleSequencePhase
{
    YearText,
    LowerPan,
    NintendoText,
    UpperPan,
    PresentsText,
    DownwardPan,
    MetroidThreeText,
    FinalZoom,
    TitleLogoFade,
    CopyrightFade,
    TitleScreenFadeIn,
    TitleScreen,
    TitleScreenFadeOutToFileSelect,
    TitleScreenFadeOutToDemo,
}

/// <summary>
/// FileSelect starts at 1, so Demo is 2 and zero names no outcome.
/// </summary>
public enum TitleSequenceOutcome
{
    FileSelect = 1,
    Demo
}

enum TitleSkipStage
{
    NotSkipping,
    FadingOut,
    Rebuilding
}
