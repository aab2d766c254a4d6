namespace SuperMetroid.Core.Samus.Hud;

/// <summary>
/// The samus hud selection mode: Standard, Jump, MorphBall, Turning, Transition, Grapple, DraygonHeld.
/// </summary>
public enum SamusHudSelectionMode
{
    Standard,
    Jump,
    MorphBall,
    Turning,
    Transition,
    Grapple,
    DraygonHeld,
}
