namespace SuperMetroid.Core.Hud;

/// <summary>
/// What a message asks before it closes: nothing, whether to save, or whether to save and then show the completion notice.
/// </summary>
public enum GameplayMessageConfirmation
{
    None,
    Save,
    SaveThenCompletionNotice,
}
