/*
 * Declares the options menu's outcomes, pages, phases, primary and special rows, and toggles.
 */
namespace SuperMetroid.Core.Frontend.Options;

/// <summary>
/// Intro starts at 1, so FileSelect is 2 and zero names no outcome.
/// </summary>
public enum GameOptionsMenuOutcome
{
    Intro = 1,
    FileSelect
}

public enum GameOptionsPage
{
    Primary,
    Controller,
    Special
}

public enum GameOptionsPhase
{
    FadeIn,
    Browsing,
    DissolveOut,
    DissolveIn,
    ScrollControllerDown,
    ScrollControllerUp,
    FadeOutToIntro,
    FadeOutToFileSelect,
    StartGame,
    BlackHold
}

public enum GameOptionsPrimaryRow
{
    StartGame,
    EnglishText,
    JapaneseText,
    ControllerSettings,
    SpecialSettings
}

/// <summary>
/// IconCancel and Moonwalk hold 0 and 1 here, as they do in GameOptionsToggle.
/// </summary>
public enum GameOptionsSpecialRow
{
    IconCancel,
    Moonwalk,
    Exit
}

public enum GameOptionsToggle
{
    IconCancel,
    Moonwalk
}
