namespace SuperMetroid.Core.Frontend;

/// <summary>
/// What a gameplay runtime is created for: the selected game, or an attract demo.
/// </summary>
public enum GameplayRuntimePurpose
{
    SelectedGame,
    AttractDemo,
}
