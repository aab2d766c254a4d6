/*
 * Two glow kinds, where ChargedShotFlash is 0 and the default.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum ChargedShotGlowKind
{
    ChargedShotFlash,
    HyperBeamGlow
}
