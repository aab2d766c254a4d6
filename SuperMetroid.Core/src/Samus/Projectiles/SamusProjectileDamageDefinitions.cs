/*
 * Holds the damage figures for Samus's projectiles and maps every projectile kind to its starting
 * damage. Beam kinds do not hold a number here. Each one names a beam combination and a charged
 * flag, and the figure comes from the entry's Damage member, which SamusProjectileDamage.Read
 * returns. Missiles, bombs, special attacks and the shinespark echo each carry a fixed Own value
 * instead. UnchargedBeamDamage and the constants sit beside the table as the shared figures for
 * beams and other damage sources.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

[StateGraphCatalog]
internal static partial class SamusProjectileDamageDefinitions
{
    /// <summary>
    /// Fed straight into the ShinesparkEcho entry, so editing it changes that entry. At 4096 it is
    /// far above every figure in StartingDamage, where the next highest is 300.
    /// </summary>
    internal const int ShinesparkEchoDamage = 4096;
    /// <summary>
    /// A flat figure given on its own. No StartingDamage entry refers to it.
    /// </summary>
    internal const int HyperBeamDamage = 1000;
    internal const int ExplosionDamage = 8;
    /// <summary>
    /// One factor shared by all combinations, in place of a charged counterpart to
    /// UnchargedBeamDamage.
    /// </summary>
    internal const int ChargedBeamDamageMultiplier = 3;

    /// <summary>
    /// Twelve combinations with no Spazer-Plasma pairs, matching the keys of the cooldown table.
    /// The figures are not ordered by name: Wave (50) is above Spazer (40), and IceWave (60) is
    /// less than Ice plus Wave (80). The four Plasma combinations run from 150 to 300.
    /// </summary>
    internal static readonly IReadOnlyDictionary<
        SamusBeamCombination,
        int
    > UnchargedBeamDamage = new Dictionary<SamusBeamCombination, int>
    {
        [SamusBeamCombination.Power] = 20,
        [SamusBeamCombination.Ice] = 30,
        [SamusBeamCombination.Wave] = 50,
        [SamusBeamCombination.IceWave] = 60,
        [SamusBeamCombination.Spazer] = 40,
        [SamusBeamCombination.SpazerIce] = 60,
        [SamusBeamCombination.SpazerWave] = 70,
        [SamusBeamCombination.SpazerIceWave] = 100,
        [SamusBeamCombination.Plasma] = 150,
        [SamusBeamCombination.PlasmaIce] = 200,
        [SamusBeamCombination.PlasmaWave] = 250,
        [SamusBeamCombination.PlasmaIceWave] = 300
    };

    /// <summary>
    /// Thirty-four entries. There are twelve uncharged and twelve charged BeamShot kinds, each
    /// naming the combination in its own suffix, with the flag false for Uncharged and true for
    /// Charged, so every combination appears once in each half. The other ten kinds use Own values.
    /// SuperMissile and SuperMissileLink share 300, the three special attacks and the Spazer trail
    /// all take 300, and ShinesparkEcho takes the shared constant. A new projectile kind needs an
    /// entry here, because Read indexes this table directly.
    /// </summary>
    internal static readonly IdentityTable<
        SamusProjectileKind,
        SamusProjectileStartingDamage
    > StartingDamage = new(
        new Dictionary<
            SamusProjectileKind,
            SamusProjectileStartingDamage
        >
        {
            [SamusProjectileKind.UnchargedPower] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.Power,
                false
            ),
            [SamusProjectileKind.UnchargedSpazer] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.Spazer,
                false
            ),
            [SamusProjectileKind.UnchargedSpazerIce] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.SpazerIce,
                false
            ),
            [SamusProjectileKind.UnchargedSpazerIceWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.SpazerIceWave,
                false
            ),
            [SamusProjectileKind.UnchargedPlasmaIceWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.PlasmaIceWave,
                false
            ),
            [SamusProjectileKind.UnchargedIce] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.Ice,
                false
            ),
            [SamusProjectileKind.UnchargedWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.Wave,
                false
            ),
            [SamusProjectileKind.UnchargedPlasma] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.Plasma,
                false
            ),
            [SamusProjectileKind.UnchargedIceWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.IceWave,
                false
            ),
            [SamusProjectileKind.UnchargedSpazerWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.SpazerWave,
                false
            ),
            [SamusProjectileKind.UnchargedPlasmaWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.PlasmaWave,
                false
            ),
            [SamusProjectileKind.UnchargedPlasmaIce] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.PlasmaIce,
                false
            ),
            [SamusProjectileKind.ChargedPower] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.Power,
                true
            ),
            [SamusProjectileKind.ChargedSpazer] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.Spazer,
                true
            ),
            [SamusProjectileKind.ChargedSpazerIce] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.SpazerIce,
                true
            ),
            [SamusProjectileKind.ChargedSpazerIceWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.SpazerIceWave,
                true
            ),
            [SamusProjectileKind.ChargedPlasmaIceWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.PlasmaIceWave,
                true
            ),
            [SamusProjectileKind.ChargedIce] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.Ice,
                true
            ),
            [SamusProjectileKind.ChargedPlasma] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.Plasma,
                true
            ),
            [SamusProjectileKind.ChargedWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.Wave,
                true
            ),
            [SamusProjectileKind.ChargedIceWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.IceWave,
                true
            ),
            [SamusProjectileKind.ChargedSpazerWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.SpazerWave,
                true
            ),
            [SamusProjectileKind.ChargedPlasmaIce] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.PlasmaIce,
                true
            ),
            [SamusProjectileKind.ChargedPlasmaWave] = new SamusProjectileStartingDamage.BeamShot(
                SamusBeamCombination.PlasmaWave,
                true
            ),
            [SamusProjectileKind.Missile] = new SamusProjectileStartingDamage.Own(
                100
            ),
            [SamusProjectileKind.SuperMissile] = new SamusProjectileStartingDamage.Own(
                300
            ),
            [SamusProjectileKind.SuperMissileLink] = new SamusProjectileStartingDamage.Own(
                300
            ),
            [SamusProjectileKind.PowerBomb] = new SamusProjectileStartingDamage.Own(
                200
            ),
            [SamusProjectileKind.Bomb] = new SamusProjectileStartingDamage.Own(30),
            [SamusProjectileKind.PlasmaSpecialAttack] = new SamusProjectileStartingDamage.Own(
                300
            ),
            [SamusProjectileKind.WaveSpecialAttack] = new SamusProjectileStartingDamage.Own(
                300
            ),
            [SamusProjectileKind.SpazerSpecialAttack] = new SamusProjectileStartingDamage.Own(
                300
            ),
            [SamusProjectileKind.SpazerSpecialAttackTrail] = new SamusProjectileStartingDamage.Own(
                300
            ),
            [SamusProjectileKind.ShinesparkEcho] = new SamusProjectileStartingDamage.Own(
                ShinesparkEchoDamage
            )
        }
    );
}
