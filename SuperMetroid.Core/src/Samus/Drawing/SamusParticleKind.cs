namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>
/// The samus particle kind: SurfaceSplash, DivingSplash, LavaSpray, Bubbles, Dust.
/// </summary>
public enum SamusParticleKind
{
    SurfaceSplash,
    DivingSplash,
    LavaSpray,
    Bubbles,
    Dust,
}
