namespace SuperMetroid.Core.Frontend;

/// <summary>
/// Where the game goes once its loading waits are over: straight into gameplay, into the fade-in
/// on arriving at Ceres, or into the gameplay fade-in.
/// </summary>
public enum GameLoadingCompletion
{
    MainGameplay,
    CeresArrivalFadeIn,
    GameplayFadeIn,
}
