namespace SuperMetroid.Core.Samus.Colours;

/// <summary>
/// The suit Samus is shown in; each has its own shades.
/// </summary>
public enum SamusSuit
{
    Power,
    Varia,
    Gravity,
}
