/*
 * Fixes the order in which Samus projectile animation segments are walked, and derives from that
 * order one flat list of the frame ids those segments show. Segments holds the hand-written
 * sequence of segment values. Frames then asks SamusProjectileAnimations.Segments.Beats for the
 * beats of each entry in that sequence and flattens the frames they show. Both properties are
 * computed once, when the class is first initialized, and neither is changed afterwards. Frames
 * depends only on Segments and on the beat data, so the position of any frame in Frames is set by
 * the earliest segment in Segments that shows it.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class SamusProjectileFrameOrder
{
    /// <summary>
    /// The order of this array matters beyond this list, since Frames walks it front to back.
    /// Moving a segment earlier can move its frames earlier in Frames. A frame that it shares with
    /// a later segment then takes its position from this segment and not from the later one. The
    /// array literal is passed to Ensure.EveryMemberOnce, and the property stores whatever that
    /// call returns. The entries run from the uncharged beams to the charged beams, then missiles
    /// and super missiles, then bombs and power bombs, and end with explosions, the shinespark echo
    /// and the special attacks.
    /// </summary>
    internal static IReadOnlyList<SamusProjectileSegment> Segments { get; } = Ensure.EveryMemberOnce(
    [
        SamusProjectileSegment.PowerUp,
        SamusProjectileSegment.PowerUpRight,
        SamusProjectileSegment.PowerRight,
        SamusProjectileSegment.PowerDownRight,
        SamusProjectileSegment.PowerDown,
        SamusProjectileSegment.PowerDownLeft,
        SamusProjectileSegment.PowerLeft,
        SamusProjectileSegment.PowerUpLeft,
        SamusProjectileSegment.WaveUp,
        SamusProjectileSegment.WaveVertical,
        SamusProjectileSegment.WaveRisingDiagonal,
        SamusProjectileSegment.WaveHorizontal,
        SamusProjectileSegment.WaveFallingDiagonal,
        SamusProjectileSegment.Ice,
        SamusProjectileSegment.SpazerUp,
        SamusProjectileSegment.SpazerUpSpread,
        SamusProjectileSegment.SpazerUpRight,
        SamusProjectileSegment.SpazerUpRightSpread,
        SamusProjectileSegment.SpazerRight,
        SamusProjectileSegment.SpazerRightSpread,
        SamusProjectileSegment.SpazerDownRight,
        SamusProjectileSegment.SpazerDownRightSpread,
        SamusProjectileSegment.SpazerDown,
        SamusProjectileSegment.SpazerDownSpread,
        SamusProjectileSegment.SpazerDownLeft,
        SamusProjectileSegment.SpazerDownLeftSpread,
        SamusProjectileSegment.SpazerLeft,
        SamusProjectileSegment.SpazerLeftSpread,
        SamusProjectileSegment.SpazerUpLeft,
        SamusProjectileSegment.SpazerUpLeftSpread,
        SamusProjectileSegment.SpazerWaveUp,
        SamusProjectileSegment.SpazerWaveUpRight,
        SamusProjectileSegment.SpazerWaveRight,
        SamusProjectileSegment.SpazerWaveDownRight,
        SamusProjectileSegment.SpazerWaveDown,
        SamusProjectileSegment.SpazerWaveDownLeft,
        SamusProjectileSegment.SpazerWaveLeft,
        SamusProjectileSegment.SpazerWaveUpLeft,
        SamusProjectileSegment.PlasmaVertical,
        SamusProjectileSegment.PlasmaVerticalFullLength,
        SamusProjectileSegment.PlasmaRisingDiagonal,
        SamusProjectileSegment.PlasmaRisingDiagonalFullLength,
        SamusProjectileSegment.PlasmaHorizontal,
        SamusProjectileSegment.PlasmaHorizontalFullLength,
        SamusProjectileSegment.PlasmaFallingDiagonal,
        SamusProjectileSegment.PlasmaFallingDiagonalFullLength,
        SamusProjectileSegment.PlasmaIceWaveVertical,
        SamusProjectileSegment.PlasmaWaveVertical,
        SamusProjectileSegment.PlasmaIceWaveRisingDiagonal,
        SamusProjectileSegment.PlasmaWaveRisingDiagonal,
        SamusProjectileSegment.PlasmaWaveHorizontal,
        SamusProjectileSegment.PlasmaWaveHorizontalSwing,
        SamusProjectileSegment.PlasmaIceWaveFallingDiagonal,
        SamusProjectileSegment.PlasmaWaveFallingDiagonal,
        SamusProjectileSegment.ChargedPowerUp,
        SamusProjectileSegment.ChargedPowerUpRight,
        SamusProjectileSegment.ChargedPowerRight,
        SamusProjectileSegment.ChargedPowerDownRight,
        SamusProjectileSegment.ChargedPowerDown,
        SamusProjectileSegment.ChargedPowerDownLeft,
        SamusProjectileSegment.ChargedPowerLeft,
        SamusProjectileSegment.ChargedPowerUpLeft,
        SamusProjectileSegment.ChargedWaveUp,
        SamusProjectileSegment.ChargedWaveVertical,
        SamusProjectileSegment.ChargedWaveRisingDiagonal,
        SamusProjectileSegment.ChargedWaveHorizontal,
        SamusProjectileSegment.ChargedWaveFallingDiagonal,
        SamusProjectileSegment.ChargedIce,
        SamusProjectileSegment.ChargedIceWaveUp,
        SamusProjectileSegment.ChargedIceWaveVertical,
        SamusProjectileSegment.ChargedIceWaveRisingDiagonal,
        SamusProjectileSegment.ChargedIceWaveHorizontal,
        SamusProjectileSegment.ChargedIceWaveFallingDiagonal,
        SamusProjectileSegment.ChargedSpazerVertical,
        SamusProjectileSegment.ChargedSpazerVerticalSpread,
        SamusProjectileSegment.ChargedSpazerRisingDiagonal,
        SamusProjectileSegment.ChargedSpazerRisingDiagonalSpread,
        SamusProjectileSegment.ChargedSpazerHorizontal,
        SamusProjectileSegment.ChargedSpazerHorizontalSpread,
        SamusProjectileSegment.ChargedSpazerFallingDiagonal,
        SamusProjectileSegment.ChargedSpazerFallingDiagonalSpread,
        SamusProjectileSegment.ChargedSpazerWaveUp,
        SamusProjectileSegment.ChargedSpazerWaveUpWaving,
        SamusProjectileSegment.ChargedSpazerWaveUpRight,
        SamusProjectileSegment.ChargedSpazerWaveUpRightWaving,
        SamusProjectileSegment.ChargedSpazerWaveRight,
        SamusProjectileSegment.ChargedSpazerWaveRightWaving,
        SamusProjectileSegment.ChargedSpazerWaveDownRight,
        SamusProjectileSegment.ChargedSpazerWaveDownRightWaving,
        SamusProjectileSegment.ChargedSpazerWaveDown,
        SamusProjectileSegment.ChargedSpazerWaveDownWaving,
        SamusProjectileSegment.ChargedSpazerWaveDownLeft,
        SamusProjectileSegment.ChargedSpazerWaveDownLeftWaving,
        SamusProjectileSegment.ChargedSpazerWaveLeft,
        SamusProjectileSegment.ChargedSpazerWaveLeftWaving,
        SamusProjectileSegment.ChargedSpazerWaveUpLeft,
        SamusProjectileSegment.ChargedSpazerWaveUpLeftWaving,
        SamusProjectileSegment.ChargedPlasmaVertical,
        SamusProjectileSegment.ChargedPlasmaVerticalFullLength,
        SamusProjectileSegment.ChargedPlasmaRisingDiagonal,
        SamusProjectileSegment.ChargedPlasmaRisingDiagonalFullLength,
        SamusProjectileSegment.ChargedPlasmaHorizontal,
        SamusProjectileSegment.ChargedPlasmaHorizontalFullLength,
        SamusProjectileSegment.ChargedPlasmaFallingDiagonal,
        SamusProjectileSegment.ChargedPlasmaFallingDiagonalFullLength,
        SamusProjectileSegment.ChargedPlasmaWaveVertical,
        SamusProjectileSegment.ChargedPlasmaWaveVerticalWaving,
        SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonal,
        SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonalWaving,
        SamusProjectileSegment.ChargedPlasmaWaveHorizontal,
        SamusProjectileSegment.ChargedPlasmaWaveHorizontalWaving,
        SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonal,
        SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonalWaving,
        SamusProjectileSegment.MissileUp,
        SamusProjectileSegment.MissileUpRight,
        SamusProjectileSegment.MissileRight,
        SamusProjectileSegment.MissileDownRight,
        SamusProjectileSegment.MissileDown,
        SamusProjectileSegment.MissileDownLeft,
        SamusProjectileSegment.MissileLeft,
        SamusProjectileSegment.MissileUpLeft,
        SamusProjectileSegment.SuperMissileUp,
        SamusProjectileSegment.SuperMissileUpRight,
        SamusProjectileSegment.SuperMissileRight,
        SamusProjectileSegment.SuperMissileDownRight,
        SamusProjectileSegment.SuperMissileDown,
        SamusProjectileSegment.SuperMissileDownLeft,
        SamusProjectileSegment.SuperMissileLeft,
        SamusProjectileSegment.SuperMissileUpLeft,
        SamusProjectileSegment.SuperMissileLink,
        SamusProjectileSegment.PowerBomb,
        SamusProjectileSegment.FastPowerBomb,
        SamusProjectileSegment.Bomb,
        SamusProjectileSegment.FastBomb,
        SamusProjectileSegment.BeamExplosion,
        SamusProjectileSegment.MissileExplosion,
        SamusProjectileSegment.BombExplosion,
        SamusProjectileSegment.PlasmaSpecialAttack,
        SamusProjectileSegment.SuperMissileExplosion,
        SamusProjectileSegment.ShinesparkEcho,
        SamusProjectileSegment.SpazerSpecialAttackTrail,
        SamusProjectileSegment.SpazerSpecialAttackTrailWidest,
        SamusProjectileSegment.WaveSpecialAttack,
    ]);

    /// <summary>
    /// Built from Segments, so it must stay declared below it: static initializers run in text
    /// order, and Segments would still be null here if this came first. Each segment's beats are
    /// walked in order. Beats whose ShownFrame is null are dropped by OfType, and Distinct keeps
    /// only the first appearance of each frame. So if one segment shows frames 3, 4 and the next
    /// shows 4, 5, the list is 3, 4, 5.
    /// </summary>
    internal static IReadOnlyList<SamusProjectileFrameId> Frames { get; } =
    [
        .. Segments.SelectMany(program =>
            SamusProjectileAnimations.Segments.Beats(program)
                .Select(beat => beat.ShownFrame).OfType<SamusProjectileFrameId>()).Distinct()
    ];
}
