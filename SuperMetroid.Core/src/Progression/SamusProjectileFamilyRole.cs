namespace SuperMetroid.Core.Progression;

/// <summary>What a projectile family does on contact: a fired shot, a bomb, or an explosion.</summary>
public enum SamusProjectileFamilyRole
{
    FiredShot,
    Bomb,
    Explosion,
}
