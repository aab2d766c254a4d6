namespace SuperMetroid.Core.Hud;

/// <summary>
/// The action whose bound button a message panel shows.
/// </summary>
public enum GameplayMessagePanelButtonBinding
{
    Shoot,
    Run,
}
