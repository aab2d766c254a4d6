using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Progression;

/// <summary>
///     Picks the two-sparkle trail animations a shot of a projectile leaves behind it.
/// </summary>
public static partial class ProjectileTrailSelection
{
    /// <summary>
    ///     The sparkle animations a shot of the trailing projectile leaves behind it.
    /// </summary>
    /// <param name="trailing">The shot just placed on the playfield.</param>
    /// <returns>Missiles and super missiles the missile trail; the spazer combo echo its own trail; any other
    /// beam picks its trail by its charge and combination.</returns>
    internal static ProjectileTrailAnimations Select(SamusProjectileType trailing)
    {
        // Missiles and super missiles share one trail whatever their charge, and the spazer combo
        // echo ignores charge and combination. Other beams look up their combination in the
        // charged or uncharged table, and a missing combination throws instead of giving no trail.
        // Callers must keep non-trailing families and the Shinespark echo away from this method;
        // SpawnTrail filters only by family.
        return trailing.Family switch
        {
            SamusProjectileFamily.Missile or SamusProjectileFamily.SuperMissile =>
                ProjectileTrailDefinitions.MissileTrail,
            SamusProjectileFamily.Beam => trailing.Echo switch
            {
                SamusBeamEcho.SpazerComboTrail => ProjectileTrailDefinitions.SpazerAttackTrail,
                SamusBeamEcho.ShinesparkEcho => throw new ArgumentOutOfRangeException(nameof(trailing), trailing,
                    "A Shinespark crash's echo spawns no trail."),
                null => (trailing.IsChargedBeam
                        ? ProjectileTrailDefinitions.ChargedBeamTrails
                        : ProjectileTrailDefinitions.UnchargedBeamTrails).TryGetValue(trailing.BeamCombination,
                    out var trail)
                    ? trail
                    : throw new ArgumentOutOfRangeException(nameof(trailing), trailing,
                        "Undefined beam combination."),
                _ => throw new ArgumentOutOfRangeException(nameof(trailing), trailing, "Undefined beam echo.")
            },
            SamusProjectileFamily.PowerBomb or SamusProjectileFamily.Bomb or
                SamusProjectileFamily.BeamExplosion or SamusProjectileFamily.MissileExplosion =>
                throw new ArgumentOutOfRangeException(nameof(trailing), trailing,
                    "The projectile leaves no trail."),
            _ => throw new ArgumentOutOfRangeException(nameof(trailing), trailing, "Undefined projectile family.")
        };
    }
}
