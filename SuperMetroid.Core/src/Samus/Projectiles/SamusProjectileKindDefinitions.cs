using System.Collections.Generic;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The animation each shot kind starts in: one per direction for shots whose animation follows their aim,
/// and a single one for the rest.
/// </summary>
internal static partial class SamusProjectileKindDefinitions
{
    /// <summary>
    /// The animation a shot with directional rows starts in for each direction it can be fired in.
    /// Direction order: up, up-right, right, down-right, down, down, down-left, left, up-left, up.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusProjectileKind, SamusProjectileDirectionMap<SamusProjectileSegment>> DirectionalAnimations =
        new Dictionary<SamusProjectileKind, SamusProjectileDirectionMap<SamusProjectileSegment>>
        {
            [SamusProjectileKind.UnchargedPower] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.PowerUp, SamusProjectileSegment.PowerUpRight, SamusProjectileSegment.PowerRight,
                SamusProjectileSegment.PowerDownRight, SamusProjectileSegment.PowerDown, SamusProjectileSegment.PowerDown,
                SamusProjectileSegment.PowerDownLeft, SamusProjectileSegment.PowerLeft, SamusProjectileSegment.PowerUpLeft,
                SamusProjectileSegment.PowerUp),
            [SamusProjectileKind.UnchargedWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.WaveUp, SamusProjectileSegment.WaveRisingDiagonal, SamusProjectileSegment.WaveHorizontal,
                SamusProjectileSegment.WaveFallingDiagonal, SamusProjectileSegment.WaveVertical, SamusProjectileSegment.WaveVertical,
                SamusProjectileSegment.WaveRisingDiagonal, SamusProjectileSegment.WaveHorizontal,
                SamusProjectileSegment.WaveFallingDiagonal, SamusProjectileSegment.WaveUp),
            [SamusProjectileKind.UnchargedIce] = new SamusProjectileDirectionMap<SamusProjectileSegment>(SamusProjectileSegment.Ice),
            [SamusProjectileKind.UnchargedIceWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.WaveUp, SamusProjectileSegment.WaveRisingDiagonal, SamusProjectileSegment.WaveHorizontal,
                SamusProjectileSegment.WaveFallingDiagonal, SamusProjectileSegment.WaveVertical, SamusProjectileSegment.WaveVertical,
                SamusProjectileSegment.WaveRisingDiagonal, SamusProjectileSegment.WaveHorizontal,
                SamusProjectileSegment.WaveFallingDiagonal, SamusProjectileSegment.WaveUp),
            [SamusProjectileKind.UnchargedSpazer] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.SpazerUp, SamusProjectileSegment.SpazerUpRight, SamusProjectileSegment.SpazerRight,
                SamusProjectileSegment.SpazerDownRight, SamusProjectileSegment.SpazerDown, SamusProjectileSegment.SpazerDown,
                SamusProjectileSegment.SpazerDownLeft, SamusProjectileSegment.SpazerLeft, SamusProjectileSegment.SpazerUpLeft,
                SamusProjectileSegment.SpazerUp),
            [SamusProjectileKind.UnchargedSpazerWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.SpazerWaveUp, SamusProjectileSegment.SpazerWaveUpRight, SamusProjectileSegment.SpazerWaveRight,
                SamusProjectileSegment.SpazerWaveDownRight, SamusProjectileSegment.SpazerWaveDown, SamusProjectileSegment.SpazerWaveDown,
                SamusProjectileSegment.SpazerWaveDownLeft, SamusProjectileSegment.SpazerWaveLeft, SamusProjectileSegment.SpazerWaveUpLeft,
                SamusProjectileSegment.SpazerWaveUp),
            [SamusProjectileKind.UnchargedSpazerIce] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.SpazerUp, SamusProjectileSegment.SpazerUpRight, SamusProjectileSegment.SpazerRight,
                SamusProjectileSegment.SpazerDownRight, SamusProjectileSegment.SpazerDown, SamusProjectileSegment.SpazerDown,
                SamusProjectileSegment.SpazerDownLeft, SamusProjectileSegment.SpazerLeft, SamusProjectileSegment.SpazerUpLeft,
                SamusProjectileSegment.SpazerUp),
            [SamusProjectileKind.UnchargedSpazerIceWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.SpazerWaveUp, SamusProjectileSegment.SpazerWaveUpRight, SamusProjectileSegment.SpazerWaveRight,
                SamusProjectileSegment.SpazerWaveDownRight, SamusProjectileSegment.SpazerWaveDown, SamusProjectileSegment.SpazerWaveDown,
                SamusProjectileSegment.SpazerWaveDownLeft, SamusProjectileSegment.SpazerWaveLeft, SamusProjectileSegment.SpazerWaveUpLeft,
                SamusProjectileSegment.SpazerWaveUp),
            [SamusProjectileKind.UnchargedPlasma] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.PlasmaVertical, SamusProjectileSegment.PlasmaRisingDiagonal, SamusProjectileSegment.PlasmaHorizontal,
                SamusProjectileSegment.PlasmaFallingDiagonal, SamusProjectileSegment.PlasmaVertical, SamusProjectileSegment.PlasmaVertical,
                SamusProjectileSegment.PlasmaRisingDiagonal, SamusProjectileSegment.PlasmaHorizontal,
                SamusProjectileSegment.PlasmaFallingDiagonal, SamusProjectileSegment.PlasmaVertical),
            [SamusProjectileKind.UnchargedPlasmaWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.PlasmaWaveVertical, SamusProjectileSegment.PlasmaWaveRisingDiagonal, SamusProjectileSegment.PlasmaWaveHorizontal,
                SamusProjectileSegment.PlasmaWaveFallingDiagonal, SamusProjectileSegment.PlasmaWaveVertical, SamusProjectileSegment.PlasmaWaveVertical,
                SamusProjectileSegment.PlasmaWaveRisingDiagonal, SamusProjectileSegment.PlasmaWaveHorizontal,
                SamusProjectileSegment.PlasmaWaveFallingDiagonal, SamusProjectileSegment.PlasmaWaveVertical),
            [SamusProjectileKind.UnchargedPlasmaIce] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.PlasmaVertical, SamusProjectileSegment.PlasmaRisingDiagonal, SamusProjectileSegment.PlasmaHorizontal,
                SamusProjectileSegment.PlasmaFallingDiagonal, SamusProjectileSegment.PlasmaVertical, SamusProjectileSegment.PlasmaVertical,
                SamusProjectileSegment.PlasmaRisingDiagonal, SamusProjectileSegment.PlasmaHorizontal,
                SamusProjectileSegment.PlasmaFallingDiagonal, SamusProjectileSegment.PlasmaVertical),
            [SamusProjectileKind.UnchargedPlasmaIceWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.PlasmaIceWaveVertical, SamusProjectileSegment.PlasmaIceWaveRisingDiagonal, SamusProjectileSegment.PlasmaWaveHorizontal,
                SamusProjectileSegment.PlasmaIceWaveFallingDiagonal, SamusProjectileSegment.PlasmaIceWaveVertical, SamusProjectileSegment.PlasmaIceWaveVertical,
                SamusProjectileSegment.PlasmaIceWaveRisingDiagonal, SamusProjectileSegment.PlasmaWaveHorizontal,
                SamusProjectileSegment.PlasmaIceWaveFallingDiagonal, SamusProjectileSegment.PlasmaIceWaveVertical),
            [SamusProjectileKind.ChargedPower] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedPowerUp, SamusProjectileSegment.ChargedPowerUpRight, SamusProjectileSegment.ChargedPowerRight,
                SamusProjectileSegment.ChargedPowerDownRight, SamusProjectileSegment.ChargedPowerDown, SamusProjectileSegment.ChargedPowerDown,
                SamusProjectileSegment.ChargedPowerDownLeft, SamusProjectileSegment.ChargedPowerLeft, SamusProjectileSegment.ChargedPowerUpLeft,
                SamusProjectileSegment.ChargedPowerUp),
            [SamusProjectileKind.ChargedWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedWaveUp, SamusProjectileSegment.ChargedWaveRisingDiagonal, SamusProjectileSegment.ChargedWaveHorizontal,
                SamusProjectileSegment.ChargedWaveFallingDiagonal, SamusProjectileSegment.ChargedWaveVertical, SamusProjectileSegment.ChargedWaveVertical,
                SamusProjectileSegment.ChargedWaveRisingDiagonal, SamusProjectileSegment.ChargedWaveHorizontal,
                SamusProjectileSegment.ChargedWaveFallingDiagonal, SamusProjectileSegment.ChargedWaveUp),
            [SamusProjectileKind.ChargedIce] = new SamusProjectileDirectionMap<SamusProjectileSegment>(SamusProjectileSegment.ChargedIce),
            [SamusProjectileKind.ChargedIceWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedIceWaveUp, SamusProjectileSegment.ChargedIceWaveRisingDiagonal, SamusProjectileSegment.ChargedIceWaveHorizontal,
                SamusProjectileSegment.ChargedIceWaveFallingDiagonal, SamusProjectileSegment.ChargedIceWaveVertical, SamusProjectileSegment.ChargedIceWaveVertical,
                SamusProjectileSegment.ChargedIceWaveRisingDiagonal, SamusProjectileSegment.ChargedIceWaveHorizontal,
                SamusProjectileSegment.ChargedIceWaveFallingDiagonal, SamusProjectileSegment.ChargedIceWaveUp),
            [SamusProjectileKind.ChargedSpazer] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedSpazerVertical, SamusProjectileSegment.ChargedSpazerRisingDiagonal, SamusProjectileSegment.ChargedSpazerHorizontal,
                SamusProjectileSegment.ChargedSpazerFallingDiagonal, SamusProjectileSegment.ChargedSpazerVertical, SamusProjectileSegment.ChargedSpazerVertical,
                SamusProjectileSegment.ChargedSpazerRisingDiagonal, SamusProjectileSegment.ChargedSpazerHorizontal,
                SamusProjectileSegment.ChargedSpazerFallingDiagonal, SamusProjectileSegment.ChargedSpazerVertical),
            [SamusProjectileKind.ChargedSpazerWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedSpazerWaveUp, SamusProjectileSegment.ChargedSpazerWaveUpRight, SamusProjectileSegment.ChargedSpazerWaveRight,
                SamusProjectileSegment.ChargedSpazerWaveDownRight, SamusProjectileSegment.ChargedSpazerWaveDown, SamusProjectileSegment.ChargedSpazerWaveDown,
                SamusProjectileSegment.ChargedSpazerWaveDownLeft, SamusProjectileSegment.ChargedSpazerWaveLeft, SamusProjectileSegment.ChargedSpazerWaveUpLeft,
                SamusProjectileSegment.ChargedSpazerWaveUp),
            [SamusProjectileKind.ChargedSpazerIce] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedSpazerVertical, SamusProjectileSegment.ChargedSpazerRisingDiagonal, SamusProjectileSegment.ChargedSpazerHorizontal,
                SamusProjectileSegment.ChargedSpazerFallingDiagonal, SamusProjectileSegment.ChargedSpazerVertical, SamusProjectileSegment.ChargedSpazerVertical,
                SamusProjectileSegment.ChargedSpazerRisingDiagonal, SamusProjectileSegment.ChargedSpazerHorizontal,
                SamusProjectileSegment.ChargedSpazerFallingDiagonal, SamusProjectileSegment.ChargedSpazerVertical),
            [SamusProjectileKind.ChargedSpazerIceWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedSpazerWaveUp, SamusProjectileSegment.ChargedSpazerWaveUpRight, SamusProjectileSegment.ChargedSpazerWaveRight,
                SamusProjectileSegment.ChargedSpazerWaveDownRight, SamusProjectileSegment.ChargedSpazerWaveDown, SamusProjectileSegment.ChargedSpazerWaveDown,
                SamusProjectileSegment.ChargedSpazerWaveDownLeft, SamusProjectileSegment.ChargedSpazerWaveLeft, SamusProjectileSegment.ChargedSpazerWaveUpLeft,
                SamusProjectileSegment.ChargedSpazerWaveUp),
            [SamusProjectileKind.ChargedPlasma] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedPlasmaVertical, SamusProjectileSegment.ChargedPlasmaRisingDiagonal, SamusProjectileSegment.ChargedPlasmaHorizontal,
                SamusProjectileSegment.ChargedPlasmaFallingDiagonal, SamusProjectileSegment.ChargedPlasmaVertical, SamusProjectileSegment.ChargedPlasmaVertical,
                SamusProjectileSegment.ChargedPlasmaRisingDiagonal, SamusProjectileSegment.ChargedPlasmaHorizontal,
                SamusProjectileSegment.ChargedPlasmaFallingDiagonal, SamusProjectileSegment.ChargedPlasmaVertical),
            [SamusProjectileKind.ChargedPlasmaWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedPlasmaWaveVertical, SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonal, SamusProjectileSegment.ChargedPlasmaWaveHorizontal,
                SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonal, SamusProjectileSegment.ChargedPlasmaWaveVertical, SamusProjectileSegment.ChargedPlasmaWaveVertical,
                SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonal, SamusProjectileSegment.ChargedPlasmaWaveHorizontal,
                SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonal, SamusProjectileSegment.ChargedPlasmaWaveVertical),
            [SamusProjectileKind.ChargedPlasmaIce] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedPlasmaVertical, SamusProjectileSegment.ChargedPlasmaRisingDiagonal, SamusProjectileSegment.ChargedPlasmaHorizontal,
                SamusProjectileSegment.ChargedPlasmaFallingDiagonal, SamusProjectileSegment.ChargedPlasmaVertical, SamusProjectileSegment.ChargedPlasmaVertical,
                SamusProjectileSegment.ChargedPlasmaRisingDiagonal, SamusProjectileSegment.ChargedPlasmaHorizontal,
                SamusProjectileSegment.ChargedPlasmaFallingDiagonal, SamusProjectileSegment.ChargedPlasmaVertical),
            [SamusProjectileKind.ChargedPlasmaIceWave] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.ChargedPlasmaWaveVertical, SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonal, SamusProjectileSegment.ChargedPlasmaWaveHorizontal,
                SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonal, SamusProjectileSegment.ChargedPlasmaWaveVertical, SamusProjectileSegment.ChargedPlasmaWaveVertical,
                SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonal, SamusProjectileSegment.ChargedPlasmaWaveHorizontal,
                SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonal, SamusProjectileSegment.ChargedPlasmaWaveVertical),
            [SamusProjectileKind.Missile] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.MissileUp, SamusProjectileSegment.MissileUpRight, SamusProjectileSegment.MissileRight,
                SamusProjectileSegment.MissileDownRight, SamusProjectileSegment.MissileDown, SamusProjectileSegment.MissileDown,
                SamusProjectileSegment.MissileDownLeft, SamusProjectileSegment.MissileLeft, SamusProjectileSegment.MissileUpLeft,
                SamusProjectileSegment.MissileUp),
            [SamusProjectileKind.SuperMissile] = new SamusProjectileDirectionMap<SamusProjectileSegment>(
                SamusProjectileSegment.SuperMissileUp, SamusProjectileSegment.SuperMissileUpRight, SamusProjectileSegment.SuperMissileRight,
                SamusProjectileSegment.SuperMissileDownRight, SamusProjectileSegment.SuperMissileDown, SamusProjectileSegment.SuperMissileDown,
                SamusProjectileSegment.SuperMissileDownLeft, SamusProjectileSegment.SuperMissileLeft, SamusProjectileSegment.SuperMissileUpLeft,
                SamusProjectileSegment.SuperMissileUp),
            // The beam keeps being deposited behind the shot after it lands, so it always flies up.
            [SamusProjectileKind.SpazerSpecialAttackTrail] = new SamusProjectileDirectionMap<SamusProjectileSegment>(SamusProjectileSegment.SpazerSpecialAttackTrail),
            // The ghost Samus leaves behind on a miss draws the first column, so it faces up whatever direction
            // it was fired in.
            [SamusProjectileKind.ShinesparkEcho] = new SamusProjectileDirectionMap<SamusProjectileSegment>(SamusProjectileSegment.ShinesparkEcho)
        };

    /// <summary>
    /// One animation for everywhere the shot is in the world - a Super Missile link, a Wave/Spazer/Plasma
    /// special attack, and a Power Bomb or Bomb. No direction index reads its row.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusProjectileKind, SamusProjectileSegment> SoleAnimations =
        new Dictionary<SamusProjectileKind, SamusProjectileSegment>
        {
            [SamusProjectileKind.SuperMissileLink] = SamusProjectileSegment.SuperMissileLink,
            [SamusProjectileKind.PowerBomb] = SamusProjectileSegment.PowerBomb,
            [SamusProjectileKind.Bomb] = SamusProjectileSegment.Bomb,
            [SamusProjectileKind.PlasmaSpecialAttack] = SamusProjectileSegment.PlasmaSpecialAttack,
            [SamusProjectileKind.WaveSpecialAttack] = SamusProjectileSegment.WaveSpecialAttack,
            // The bottom-right corner tile, which is how the beam reads when it flies up - the reference
            // reads `SpazerSpecialAttackAnimation` for every facing and the direction only widens the oval.
            [SamusProjectileKind.SpazerSpecialAttack] = SamusProjectileSegment.SpazerUp
        };
}
