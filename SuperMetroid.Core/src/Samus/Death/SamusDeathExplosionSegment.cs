namespace SuperMetroid.Core.Samus.Death;

/// <summary>
/// The samus death explosion segment: Explosion.
/// </summary>
public enum SamusDeathExplosionSegment
{
    Explosion,
}
