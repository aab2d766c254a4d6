/*
 * Holds frame-count cooldowns for Samus's shots and picks the one for a given beam combination and
 * shot type. Read first rejects any combination that cannot be equipped, then switches on the
 * shot. Uncharged shots look up the per-combination table, while charged and held-fire shots take
 * one flat value whatever beams are set.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

[SuperMetroid.Core.StateGraphCatalog]
internal static partial class SamusProjectileCooldownDefinitions
{
    internal const int FrozenTime = 32;
    internal const int UnchargedShot = 15;
    /// <summary>
    /// PlasmaIce is the only combination whose uncharged cooldown differs from the shared 15.
    /// </summary>
    internal const int PlasmaIceUnchargedShot = 12;
    internal const int ChargedShot = 30;
    internal const int HeldFireShot = 25;
    internal const int FireAttempt = 1;
    internal const int HyperBeamShot = 21;
    internal const int MissileShot = 10;
    internal const int SuperMissileShot = 20;
    internal const int SpecialAttackHold = 2;
    internal const int WallImpactCooldownCap = 20;

    /// <summary>
    /// Twelve keys, none pairing Spazer with Plasma, so the indexer in Read would throw for such a
    /// pair if the equip check did not stop it first.
    /// </summary>
    internal static readonly IReadOnlyDictionary<
        SamusBeamCombination,
        int
    > UnchargedShots = new Dictionary<SamusBeamCombination, int>
    {
        [SamusBeamCombination.Power] = UnchargedShot,
        [SamusBeamCombination.Wave] = UnchargedShot,
        [SamusBeamCombination.Ice] = UnchargedShot,
        [SamusBeamCombination.IceWave] = UnchargedShot,
        [SamusBeamCombination.Spazer] = UnchargedShot,
        [SamusBeamCombination.SpazerWave] = UnchargedShot,
        [SamusBeamCombination.SpazerIce] = UnchargedShot,
        [SamusBeamCombination.SpazerIceWave] = UnchargedShot,
        [SamusBeamCombination.Plasma] = UnchargedShot,
        [SamusBeamCombination.PlasmaWave] = UnchargedShot,
        [SamusBeamCombination.PlasmaIce] = PlasmaIceUnchargedShot,
        [SamusBeamCombination.PlasmaIceWave] = UnchargedShot
    };
}

[SuperMetroid.Core.StateGraphCatalog]
internal static partial class SamusProjectileCooldowns
{
    internal static int Read(
        SamusBeamCombination beams,
        BeamShotCooldowns.Shot shot
    )
    {
        // The check runs before the switch, so Charged and HeldFire shots also throw for an
        // unequippable combination, even though their values ignore the beams.
        if (!beams.CanBeEquipped)
        {
            throw new InvalidDataException(
                $"{beams} pairs Spazer with Plasma, whose cooldowns are not authored."
            );
        }
        // Traces: PlasmaIce uncharged gives 12, Wave charged gives 30, Power held fire gives 25.
        return shot switch
        {
            BeamShotCooldowns.Shot.Uncharged =>
                SamusProjectileCooldownDefinitions.UnchargedShots[beams],
            BeamShotCooldowns.Shot.Charged =>
                SamusProjectileCooldownDefinitions.ChargedShot,
            BeamShotCooldowns.Shot.HeldFire =>
                SamusProjectileCooldownDefinitions.HeldFireShot,
            _ =>
                throw new ArgumentOutOfRangeException(
                    nameof(shot),
                    shot,
                    "Undefined beam shot."
                )
        };
    }
}
