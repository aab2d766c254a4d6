namespace SuperMetroid.Core.Hud;

/// <summary>
/// Where a gameplay message box is: closed, paused before it opens, opening, shown for its least time, awaiting input, sounding the gunship's save, closing, or paused after it closed.
/// </summary>
internal enum GameplayMessageBoxPhase
{
    Inactive,
    PausedBeforeOpening,
    Opening,
    MinimumDisplay,
    AwaitingInput,
    GunshipSavingSound,
    Closing,
    PausedAfterClosing,
}
