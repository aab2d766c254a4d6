/*
 * Names every kind of projectile Samus fires: uncharged and charged beam combinations, then
 * missiles, bombs, special attacks and the shinespark echo.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// A kind of projectile Samus fires.
/// </summary>
public enum SamusProjectileKind
{
    /// <summary>
    /// Values are implicit and numbered from zero in declaration order, so inserting or moving a
    /// member renumbers every member after it.
    /// </summary>
    UnchargedPower,
    UnchargedSpazer,
    UnchargedSpazerIce,
    UnchargedSpazerIceWave,
    UnchargedPlasmaIceWave,
    UnchargedIce,
    UnchargedWave,
    UnchargedPlasma,
    UnchargedIceWave,
    UnchargedSpazerWave,
    UnchargedPlasmaWave,
    UnchargedPlasmaIce,
    ChargedPower,
    ChargedSpazer,
    ChargedSpazerIce,
    ChargedSpazerIceWave,
    ChargedPlasmaIceWave,
    ChargedIce,
    ChargedPlasma,
    ChargedWave,
    ChargedIceWave,
    ChargedSpazerWave,
    ChargedPlasmaIce,
    ChargedPlasmaWave,
    Missile,
    SuperMissile,
    SuperMissileLink,
    PowerBomb,
    Bomb,
    PlasmaSpecialAttack,
    WaveSpecialAttack,
    SpazerSpecialAttack,
    SpazerSpecialAttackTrail,
    ShinesparkEcho,
}
