namespace SuperMetroid.Core.Progression;

/// <summary>The native family of a projectile Samus made.</summary>
public enum SamusProjectileFamily
{
    Beam,
    Missile,
    SuperMissile,
    PowerBomb,
    Bomb,
    BeamExplosion,
    MissileExplosion,
}
