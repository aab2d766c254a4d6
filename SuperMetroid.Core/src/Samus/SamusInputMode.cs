namespace SuperMetroid.Core.Samus;

/// <summary>
/// Whether Samus reads the player's input.
/// </summary>
public enum SamusInputMode
{
    Normal,
    Locked,
}
