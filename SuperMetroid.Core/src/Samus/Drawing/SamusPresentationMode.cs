namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>
/// How Samus is presented: as in ordinary play, or in a cinematic.
/// </summary>
public enum SamusPresentationMode
{
    Gameplay,
    Cinematic,
}
