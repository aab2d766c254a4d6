namespace SuperMetroid.Core.Frontend;

/// <summary>
/// Which game the loading phase loads: the selected save, the landing on Zebes after Ceres, or the
/// last saved checkpoint.
/// </summary>
public enum GameDataLoadRoute
{
    SelectedGame,
    ZebesLanding,
    SavedCheckpoint,
}
