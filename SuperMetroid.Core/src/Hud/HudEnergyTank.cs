namespace SuperMetroid.Core.Hud;

/// <summary>
/// How an energy tank shows on the HUD: full or empty.
/// </summary>
public enum HudEnergyTank
{
    Full,
    Empty,
}
