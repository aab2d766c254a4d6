namespace SuperMetroid.Core.Hud;

/// <summary>
/// The HUD's AUTO reserve indicator: filled while the reserve holds energy, empty when it holds none, cleared when not shown.
/// </summary>
public enum HudReserveIndicator
{
    Filled,
    Empty,
    Cleared,
    Full = Filled,
}
