/*
 * Holds the static lookup tables that turn Samus's beam combination, bomb kind, echo or aim
 * direction into a projectile kind or animation segment, plus the tables and one resolver that
 * pick a firing sound. Resolve first checks whether the combination can be equipped. If it cannot,
 * Resolve hands the combination and the charge flag to the unauthored sound table; otherwise it
 * indexes the charged or uncharged dictionary. The shot and sound tables share the same twelve
 * equippable keys, and both unauthored tables share the same four Spazer-and-Plasma keys. Static
 * fields in this file are initialized in textual order, and one field depends on that.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Progression;

internal static partial class SamusProjectileSelectionDefinitions
{
    /// <summary>
    /// Twelve entries, one per equippable combination, each mapped to its uncharged kind. The four
    /// Spazer-and-Plasma combinations have no entry here; they appear only in UnauthoredShots.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusBeamCombination, SamusProjectileKind> UnchargedBeamShots =
        new Dictionary<SamusBeamCombination, SamusProjectileKind>
        {
            [SamusBeamCombination.Power] = SamusProjectileKind.UnchargedPower,
            [SamusBeamCombination.Wave] = SamusProjectileKind.UnchargedWave,
            [SamusBeamCombination.Ice] = SamusProjectileKind.UnchargedIce,
            [SamusBeamCombination.IceWave] = SamusProjectileKind.UnchargedIceWave,
            [SamusBeamCombination.Spazer] = SamusProjectileKind.UnchargedSpazer,
            [SamusBeamCombination.SpazerWave] = SamusProjectileKind.UnchargedSpazerWave,
            [SamusBeamCombination.SpazerIce] = SamusProjectileKind.UnchargedSpazerIce,
            [SamusBeamCombination.SpazerIceWave] = SamusProjectileKind.UnchargedSpazerIceWave,
            [SamusBeamCombination.Plasma] = SamusProjectileKind.UnchargedPlasma,
            [SamusBeamCombination.PlasmaWave] = SamusProjectileKind.UnchargedPlasmaWave,
            [SamusBeamCombination.PlasmaIce] = SamusProjectileKind.UnchargedPlasmaIce,
            [SamusBeamCombination.PlasmaIceWave] = SamusProjectileKind.UnchargedPlasmaIceWave
        };

    /// <summary>
    /// Same twelve keys as UnchargedBeamShots, each paired with the charged counterpart of its
    /// uncharged kind.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusBeamCombination, SamusProjectileKind> ChargedBeamShots =
        new Dictionary<SamusBeamCombination, SamusProjectileKind>
        {
            [SamusBeamCombination.Power] = SamusProjectileKind.ChargedPower,
            [SamusBeamCombination.Wave] = SamusProjectileKind.ChargedWave,
            [SamusBeamCombination.Ice] = SamusProjectileKind.ChargedIce,
            [SamusBeamCombination.IceWave] = SamusProjectileKind.ChargedIceWave,
            [SamusBeamCombination.Spazer] = SamusProjectileKind.ChargedSpazer,
            [SamusBeamCombination.SpazerWave] = SamusProjectileKind.ChargedSpazerWave,
            [SamusBeamCombination.SpazerIce] = SamusProjectileKind.ChargedSpazerIce,
            [SamusBeamCombination.SpazerIceWave] = SamusProjectileKind.ChargedSpazerIceWave,
            [SamusBeamCombination.Plasma] = SamusProjectileKind.ChargedPlasma,
            [SamusBeamCombination.PlasmaWave] = SamusProjectileKind.ChargedPlasmaWave,
            [SamusBeamCombination.PlasmaIce] = SamusProjectileKind.ChargedPlasmaIce,
            [SamusBeamCombination.PlasmaIceWave] = SamusProjectileKind.ChargedPlasmaIceWave
        };

    /// <summary>
    /// Covers the four Spazer-and-Plasma combinations that neither table above lists. The first
    /// dictionary reuses charged kinds as if Spazer and Plasma were dropped; for example,
    /// SpazerPlasmaIce gives ChargedIce. The second maps the same keys to missile, super missile or
    /// power bomb kinds instead.
    /// </summary>
    internal static readonly UnauthoredBeamShots<SamusBeamCombination, SamusProjectileKind> UnauthoredShots =
        new(new Dictionary<SamusBeamCombination, SamusProjectileKind>
        {
            [SamusBeamCombination.SpazerPlasma] = SamusProjectileKind.ChargedPower,
            [SamusBeamCombination.SpazerPlasmaWave] = SamusProjectileKind.ChargedWave,
            [SamusBeamCombination.SpazerPlasmaIce] = SamusProjectileKind.ChargedIce,
            [SamusBeamCombination.SpazerPlasmaIceWave] = SamusProjectileKind.ChargedIceWave
        },
        new Dictionary<SamusBeamCombination, SamusProjectileKind>
        {
            [SamusBeamCombination.SpazerPlasma] = SamusProjectileKind.Missile,
            [SamusBeamCombination.SpazerPlasmaWave] = SamusProjectileKind.Missile,
            [SamusBeamCombination.SpazerPlasmaIce] = SamusProjectileKind.SuperMissile,
            [SamusBeamCombination.SpazerPlasmaIceWave] = SamusProjectileKind.PowerBomb
        });
    /// <summary>
    /// Six directions, each mapped to a segment. Left is stored with an explicit null value, so it
    /// is a present key rather than a missing one, and a TryGetValue on it succeeds and returns
    /// null.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusProjectileDirection, SamusProjectileSegment?> MurderBeamDirectionAnimations =
        new Dictionary<SamusProjectileDirection, SamusProjectileSegment?>
        {
            [SamusProjectileDirection.UpFacingRight] = SamusProjectileSegment.PowerBomb,
            [SamusProjectileDirection.Right] = SamusProjectileSegment.Bomb,
            [SamusProjectileDirection.DownFacingRight] = SamusProjectileSegment.BeamExplosion,
            [SamusProjectileDirection.DownLeft] = SamusProjectileSegment.MissileExplosion,
            [SamusProjectileDirection.Left] = null,
            [SamusProjectileDirection.UpLeft] = SamusProjectileSegment.BombExplosion
        };
    /// <summary>
    /// Reads MurderBeamDirectionAnimations during type initialization. This works because that
    /// dictionary is declared above this line in the same file and static initializers run in
    /// textual order; moving this line above it would pass null.
    /// </summary>
    internal static readonly MurderBeamDirectionAnimations<SamusProjectileDirection, SamusProjectileSegment> MurderBeamAnimations =
        new(MurderBeamDirectionAnimations);

    /// <summary>
    /// Two entries, each mapping a bomb kind to the projectile kind of the same name.
    /// </summary>
    internal static readonly IdentityTable<SamusBombKind, SamusProjectileKind> Bombs =
        new(new Dictionary<SamusBombKind, SamusProjectileKind>
        {
            [SamusBombKind.PowerBomb] = SamusProjectileKind.PowerBomb,
            [SamusBombKind.Bomb] = SamusProjectileKind.Bomb
        });

    /// <summary>
    /// Only the single beams Wave, Spazer and Plasma have entries; Power, Ice and every multi-beam
    /// combination are absent keys.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusBeamCombination, SamusProjectileKind> SpecialAttacks =
        new Dictionary<SamusBeamCombination, SamusProjectileKind>
        {
            [SamusBeamCombination.Wave] = SamusProjectileKind.WaveSpecialAttack,
            [SamusBeamCombination.Spazer] = SamusProjectileKind.SpazerSpecialAttack,
            [SamusBeamCombination.Plasma] = SamusProjectileKind.PlasmaSpecialAttack
        };

    /// <summary>
    /// Two entries, each mapping an echo to its matching projectile kind.
    /// </summary>
    internal static readonly IdentityTable<SamusBeamEcho, SamusProjectileKind> Echoes =
        new(new Dictionary<SamusBeamEcho, SamusProjectileKind>
        {
            [SamusBeamEcho.SpazerComboTrail] = SamusProjectileKind.SpazerSpecialAttackTrail,
            [SamusBeamEcho.ShinesparkEcho] = SamusProjectileKind.ShinesparkEcho
        });
}

public static partial class SamusProjectileSoundRouting
{
    /// <summary>
    /// Equippable combinations are read with the dictionary indexer, so a combination that passes
    /// CanBeEquipped but is missing from the chosen table throws KeyNotFoundException. Example:
    /// charged = true with SpazerIce skips the first branch and returns ChargedIceBeam from
    /// Charged.
    /// </summary>
    public static SoundEffectId Resolve(bool charged, SamusBeamCombination combination)
    {
        // Non-equippable combinations never reach the indexers below, and the charge flag is
        // passed on to the unauthored table.
        if (!combination.CanBeEquipped)
            return SamusProjectileSoundRoutingDefinitions.UnauthoredSounds.Sound(combination, charged);

        return (charged
            ? SamusProjectileSoundRoutingDefinitions.Charged
            : SamusProjectileSoundRoutingDefinitions.Uncharged)[combination];
    }
}

public static partial class SamusProjectileSoundRoutingDefinitions
{
    /// <summary>
    /// These are the same ids as the SpazerPlasmaWave and SpazerPlasmaIce rows of the second
    /// unauthored sound dictionary.
    /// </summary>
    internal static readonly SoundEffectId MissileRequest = SamusSound.Missile;
    internal static readonly SoundEffectId SuperMissileRequest = SamusSound.SuperMissile;

    /// <summary>
    /// Adding Wave never changes the uncharged sound: IceWave sounds like Ice, SpazerWave like
    /// Spazer and PlasmaWave like Plasma, and only Wave alone has its own entry. Plasma with Ice,
    /// with or without Wave, reuses UnchargedSpazerIce.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusBeamCombination, SoundEffectId> Uncharged =
        new Dictionary<SamusBeamCombination, SoundEffectId>
        {
            [SamusBeamCombination.Power] = SamusSound.UnchargedPowerBeam,
            [SamusBeamCombination.Ice] = SamusSound.UnchargedIceBeam,
            [SamusBeamCombination.Wave] = SamusSound.UnchargedWaveBeam,
            [SamusBeamCombination.IceWave] = SamusSound.UnchargedIceBeam,
            [SamusBeamCombination.Spazer] = SamusSound.UnchargedSpazer,
            [SamusBeamCombination.SpazerIce] = SamusSound.UnchargedSpazerIce,
            [SamusBeamCombination.SpazerIceWave] = SamusSound.UnchargedSpazerIce,
            [SamusBeamCombination.SpazerWave] = SamusSound.UnchargedSpazer,
            [SamusBeamCombination.Plasma] = SamusSound.UnchargedPlasma,
            [SamusBeamCombination.PlasmaIce] = SamusSound.UnchargedSpazerIce,
            [SamusBeamCombination.PlasmaIceWave] = SamusSound.UnchargedSpazerIce,
            [SamusBeamCombination.PlasmaWave] = SamusSound.UnchargedPlasma
        };

    /// <summary>
    /// Every combination that includes Ice uses ChargedIceBeam, and adding Wave to Spazer or Plasma
    /// keeps their sound. That leaves five distinct sounds across twelve keys: Power, Ice, Wave,
    /// Spazer and Plasma.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusBeamCombination, SoundEffectId> Charged =
        new Dictionary<SamusBeamCombination, SoundEffectId>
        {
            [SamusBeamCombination.Power] = SamusSound.ChargedPowerBeam,
            [SamusBeamCombination.Ice] = SamusSound.ChargedIceBeam,
            [SamusBeamCombination.Wave] = SamusSound.ChargedWaveBeam,
            [SamusBeamCombination.IceWave] = SamusSound.ChargedIceBeam,
            [SamusBeamCombination.Spazer] = SamusSound.ChargedSpazer,
            [SamusBeamCombination.SpazerIce] = SamusSound.ChargedIceBeam,
            [SamusBeamCombination.SpazerIceWave] = SamusSound.ChargedIceBeam,
            [SamusBeamCombination.SpazerWave] = SamusSound.ChargedSpazer,
            [SamusBeamCombination.Plasma] = SamusSound.ChargedPlasma,
            [SamusBeamCombination.PlasmaIce] = SamusSound.ChargedIceBeam,
            [SamusBeamCombination.PlasmaIceWave] = SamusSound.ChargedIceBeam,
            [SamusBeamCombination.PlasmaWave] = SamusSound.ChargedPlasma
        };

    /// <summary>
    /// The first dictionary gives each key the Charged sound of the kind that UnauthoredShots'
    /// first dictionary assigns it. For example, SpazerPlasmaIceWave maps to ChargedIceWave, and
    /// Charged gives IceWave the ChargedIceBeam sound, which appears here. The second dictionary is
    /// nullable: SpazerPlasma and SpazerPlasmaIceWave hold null, and the other two hold the missile
    /// and super missile sounds. Resolve reaches this table through Sound(combination, charged).
    /// </summary>
    internal static readonly UnauthoredBeamSounds<SamusBeamCombination, SoundEffectId> UnauthoredSounds =
        new(new Dictionary<SamusBeamCombination, SoundEffectId>
        {
            [SamusBeamCombination.SpazerPlasma] = SamusSound.ChargedPowerBeam,
            [SamusBeamCombination.SpazerPlasmaWave] = SamusSound.ChargedWaveBeam,
            [SamusBeamCombination.SpazerPlasmaIce] = SamusSound.ChargedIceBeam,
            [SamusBeamCombination.SpazerPlasmaIceWave] = SamusSound.ChargedIceBeam
        },
        new Dictionary<SamusBeamCombination, SoundEffectId?>
        {
            [SamusBeamCombination.SpazerPlasma] = null,
            [SamusBeamCombination.SpazerPlasmaWave] = SamusSound.Missile,
            [SamusBeamCombination.SpazerPlasmaIce] = SamusSound.SuperMissile,
            [SamusBeamCombination.SpazerPlasmaIceWave] = null
        });
}
