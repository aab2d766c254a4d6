/*
 * Gathers what is needed to resolve one Samus projectile hitting one room enemy: the occupants,
 * the projectile system, Samus's state, the shot's type, damage, direction and family, and the
 * camera position.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Enemies;

internal partial record EnemyShotContext(
    RoomEnemyOccupant Occupant,
    SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant Shot,
    SuperMetroid.Core.Samus.Projectiles.SamusProjectileSystem Projectiles,
    SuperMetroid.Core.Samus.SamusState Samus,
    SuperMetroid.Core.Progression.SamusProjectileType ProjectileType,
    int ProjectileDamage,
    SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection ProjectileDirection,
    SuperMetroid.Core.Progression.SamusProjectileFamily Family,
    bool UsesFrameHitboxes,
    EnemyReaction HitboxShot,
    SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> Camera
)
{
    /// <summary>
    /// Reads through the occupant on each access rather than storing a copy.
    /// </summary>
    internal RoomEnemyPlace Enemy { get => Occupant.Place; }
    internal SuperMetroid.Core.Samus.Projectiles.SamusProjectile Projectile { get => Shot.Projectile; }
    /// <summary>
    /// Marked required, so every construction must set it in an object initializer.
    /// </summary>
    internal required bool Froze { get; init; }
    /// <summary>
    /// False only when the shot's beam includes plasma and the enemy's contact flags lack
    /// BlocksPlasmaBeam.
    /// </summary>
    internal bool MarksCollision { get => Enemy.Contact.HasAny(EnemyContact.BlocksPlasmaBeam) || !Shot.Type.BeamCombination.HasPlasma; }
}
