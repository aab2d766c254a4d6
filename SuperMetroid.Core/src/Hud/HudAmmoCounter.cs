namespace SuperMetroid.Core.Hud;

/// <summary>
/// An ammunition counter of the HUD.
/// </summary>
public enum HudAmmoCounter
{
    Missiles,
    SuperMissiles,
    PowerBombs,
}
