namespace SuperMetroid.Core.Frontend;

/// <summary>The stages of pausing and unpausing the game.</summary>
public enum PauseStep
{
    DarkeningGameplay,
    BrighteningGameplay,
    PreparingPauseScreen,
    FadingIn,
    Menu,
    FadingOut,
    RestoringGameplay,
}
