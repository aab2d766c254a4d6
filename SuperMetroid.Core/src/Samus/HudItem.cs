namespace SuperMetroid.Core.Samus;

/// <summary>
/// The item the HUD has selected. The numbers are the ones a save holds: the beam, selected when
/// no item is (None), then the five items in ring order.
/// </summary>
public enum HudItem
{
    Beam = 0,
    Missile = 1,
    SuperMissile = 2,
    PowerBomb = 3,
    Grapple = 4,
    XRay = 5,
    None = Beam,
    Beams = Beam,
}
