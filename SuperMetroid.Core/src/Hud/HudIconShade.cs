namespace SuperMetroid.Core.Hud;

/// <summary>
/// The shade of a HUD icon: selected or not.
/// </summary>
public enum HudIconShade
{
    Selected,
    Deselected,
}
