namespace SuperMetroid.Core.Hud;

/// <summary>
/// An item icon of the HUD, in the order of the item row.
/// </summary>
public enum HudIcon
{
    Missile,
    SuperMissile,
    PowerBomb,
    Grapple,
    XRay,
}
