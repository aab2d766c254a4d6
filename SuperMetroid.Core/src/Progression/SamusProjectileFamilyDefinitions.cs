/*
 * Sorts each projectile family into one of three response roles, which SamusProjectileFamilies
 * reads to tell bomb or explosion contact from fired shots.
 */
namespace SuperMetroid.Core.Progression;

/// <summary>Declaration of each projectile family's response role for boss contact rules.</summary>
internal static partial class SamusProjectileFamilyDefinitions
{
    /// <summary>
    /// Beam, missile and super missile are fired shots, power bomb and bomb are bombs, and the two
    /// explosion families are explosions.
    /// </summary>
    internal static IdentityTable<SamusProjectileFamily, SamusProjectileFamilyRole> Roles { get; } = new(
        new Dictionary<SamusProjectileFamily, SamusProjectileFamilyRole>
        {
            [SamusProjectileFamily.Beam] = SamusProjectileFamilyRole.FiredShot,
            [SamusProjectileFamily.Missile] = SamusProjectileFamilyRole.FiredShot,
            [SamusProjectileFamily.SuperMissile] = SamusProjectileFamilyRole.FiredShot,
            [SamusProjectileFamily.PowerBomb] = SamusProjectileFamilyRole.Bomb,
            [SamusProjectileFamily.Bomb] = SamusProjectileFamilyRole.Bomb,
            [SamusProjectileFamily.BeamExplosion] = SamusProjectileFamilyRole.Explosion,
            [SamusProjectileFamily.MissileExplosion] = SamusProjectileFamilyRole.Explosion,
        }
    );
}
