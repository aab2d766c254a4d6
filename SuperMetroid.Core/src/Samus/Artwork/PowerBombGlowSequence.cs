namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The glow colours of a power bomb: the flash before the explosion, and the explosion's glow.
/// </summary>
public enum PowerBombGlowSequence
{
    PreExplosion,
    Explosion,
    PreExplosionFlash = PreExplosion,
    ExplosionGlow = Explosion,
}
