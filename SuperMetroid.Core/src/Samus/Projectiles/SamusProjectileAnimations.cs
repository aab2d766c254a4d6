/*
 * Holds two fixed lookup tables for the player's projectile animations and one lookup that callers
 * use. Show and Hold build each beat. Segments keys the beat arrays by segment. Each StartingAt
 * entry comes from Repeating, OpeningThenRepeating or PlayedOnce, and each of those wraps
 * Segments.Whole of one or two segments. StartingWith only indexes StartingAt, so playback data
 * passes from the frame ids, through the beats and whole segments, into an Animation. Segments
 * must stay declared above StartingAt: static initializers run in textual order, so moving
 * StartingAt first would leave Segments null when the helpers call Whole, and the type initializer
 * would throw.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Static animation data for the player's projectiles. Segments gives each named segment its
/// ordered beats. StartingAt gives, for each segment an animation may start in, what follows: a
/// loop, an opening then a loop, or a single play. Both tables are built once when the type
/// initializes, in declaration order, and the class holds no other state.
/// </summary>
internal static partial class SamusProjectileAnimations
{
    /// <summary>
    /// The collection initializer sets entries through the dictionary indexer, so writing the same
    /// segment key twice keeps the later array without any error. A segment's length is the sum of
    /// its Show durations. For example, PowerBomb is 3 beats of 5, or 15, while FastPowerBomb is 3
    /// beats of 1, or 3. Bomb is 4 beats of 5, or 20, against 4 for FastBomb. Each SpazerWave
    /// direction is 10 beats of 2, or 20. In the charged Spazer and Plasma tables, each plain frame
    /// is followed by its Thick counterpart, one beat each, so those tables have an even count.
    /// </summary>
    internal static AnimationSegments<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue> Segments { get; } =
        new(new Dictionary<SamusProjectileSegment, AnimationBeat<SamusProjectileFrameId, NoAnimationCue>[]>
        {
            [SamusProjectileSegment.PowerUp] = [Hold(SamusProjectileFrameId.PowerUp)],
            [SamusProjectileSegment.PowerUpRight] = [Hold(SamusProjectileFrameId.PowerUpRight)],
            [SamusProjectileSegment.PowerRight] = [Hold(SamusProjectileFrameId.PowerRight)],
            [SamusProjectileSegment.PowerDownRight] = [Hold(SamusProjectileFrameId.PowerDownRight)],
            [SamusProjectileSegment.PowerDown] = [Hold(SamusProjectileFrameId.PowerDown)],
            [SamusProjectileSegment.PowerDownLeft] = [Hold(SamusProjectileFrameId.PowerDownLeft)],
            [SamusProjectileSegment.PowerLeft] = [Hold(SamusProjectileFrameId.PowerLeft)],
            [SamusProjectileSegment.PowerUpLeft] = [Hold(SamusProjectileFrameId.PowerUpLeft)],
            [SamusProjectileSegment.WaveUp] = [Show(SamusProjectileFrameId.WaveUpHidden, 4)],
            [SamusProjectileSegment.WaveVertical] =
            [
                Show(SamusProjectileFrameId.WaveVerticalCentre, 1),
                Show(SamusProjectileFrameId.WaveVerticalRightNear, 1),
                Show(SamusProjectileFrameId.WaveVerticalRightMidway, 1),
                Show(SamusProjectileFrameId.WaveVerticalRightFar, 1),
                Show(SamusProjectileFrameId.WaveVerticalRightPeak, 1),
                Show(SamusProjectileFrameId.WaveVerticalRightFar, 1),
                Show(SamusProjectileFrameId.WaveVerticalRightMidway, 1),
                Show(SamusProjectileFrameId.WaveVerticalRightNear, 1),
                Show(SamusProjectileFrameId.WaveVerticalCentre, 1),
                Show(SamusProjectileFrameId.WaveVerticalLeftNear, 1),
                Show(SamusProjectileFrameId.WaveVerticalLeftMidway, 1),
                Show(SamusProjectileFrameId.WaveVerticalLeftFar, 1),
                Show(SamusProjectileFrameId.WaveVerticalLeftPeak, 1),
                Show(SamusProjectileFrameId.WaveVerticalLeftFar, 1),
                Show(SamusProjectileFrameId.WaveVerticalLeftMidway, 1),
                Show(SamusProjectileFrameId.WaveVerticalLeftNear, 1),
            ],
            [SamusProjectileSegment.WaveRisingDiagonal] =
            [
                Show(SamusProjectileFrameId.WaveRisingDiagonalCentre, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalUpLeftNear, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalUpLeftMidway, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalUpLeftFar, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalUpLeftPeak, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalUpLeftFar, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalUpLeftMidway, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalUpLeftNearNarrowHitbox, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalCentreNarrowHitbox, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalDownRightNear, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalDownRightMidway, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalDownRightFar, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalDownRightPeak, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalDownRightFar, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalDownRightMidway, 1),
                Show(SamusProjectileFrameId.WaveRisingDiagonalDownRightNearWideHitbox, 1),
            ],
            [SamusProjectileSegment.WaveHorizontal] =
            [
                Show(SamusProjectileFrameId.WaveHorizontalCentre, 1),
                Show(SamusProjectileFrameId.WaveHorizontalUpNear, 1),
                Show(SamusProjectileFrameId.WaveHorizontalUpMidway, 1),
                Show(SamusProjectileFrameId.WaveHorizontalUpFar, 1),
                Show(SamusProjectileFrameId.WaveHorizontalUpPeak, 1),
                Show(SamusProjectileFrameId.WaveHorizontalUpFar, 1),
                Show(SamusProjectileFrameId.WaveHorizontalUpMidway, 1),
                Show(SamusProjectileFrameId.WaveHorizontalUpNear, 1),
                Show(SamusProjectileFrameId.WaveHorizontalCentre, 1),
                Show(SamusProjectileFrameId.WaveHorizontalDownNear, 1),
                Show(SamusProjectileFrameId.WaveHorizontalDownMidway, 1),
                Show(SamusProjectileFrameId.WaveHorizontalDownFar, 1),
                Show(SamusProjectileFrameId.WaveHorizontalDownPeak, 1),
                Show(SamusProjectileFrameId.WaveHorizontalDownFar, 1),
                Show(SamusProjectileFrameId.WaveHorizontalDownMidway, 1),
                Show(SamusProjectileFrameId.WaveHorizontalDownNear, 1),
            ],
            [SamusProjectileSegment.WaveFallingDiagonal] =
            [
                Show(SamusProjectileFrameId.WaveFallingDiagonalCentre, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalUpRightNear, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalUpRightMidway, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalUpRightFar, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalUpRightPeak, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalUpRightFar, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalUpRightMidway, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalUpRightNearNarrowHitbox, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalCentreNarrowHitbox, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalDownLeftNear, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalDownLeftMidway, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalDownLeftFar, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalDownLeftPeak, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalDownLeftFar, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalDownLeftMidway, 1),
                Show(SamusProjectileFrameId.WaveFallingDiagonalDownLeftNearWideHitbox, 1),
            ],
            [SamusProjectileSegment.Ice] =
            [
                Show(SamusProjectileFrameId.IceStar, 1),
                Show(SamusProjectileFrameId.IceCrossed, 1),
                Show(SamusProjectileFrameId.IceNarrowStar, 1),
                Show(SamusProjectileFrameId.IceCrossedMirrored, 1),
            ],
            [SamusProjectileSegment.SpazerUp] =
            [
                Show(SamusProjectileFrameId.SpazerUpSeed, 2),
                Show(SamusProjectileFrameId.SpazerUpParting, 2),
            ],
            [SamusProjectileSegment.SpazerUpSpread] = [Hold(SamusProjectileFrameId.SpazerUpSpread)],
            [SamusProjectileSegment.SpazerUpRight] =
            [
                Show(SamusProjectileFrameId.SpazerUpRightSeed, 2),
                Show(SamusProjectileFrameId.SpazerUpRightParting, 2),
            ],
            [SamusProjectileSegment.SpazerUpRightSpread] = [Hold(SamusProjectileFrameId.SpazerUpRightSpread)],
            [SamusProjectileSegment.SpazerRight] =
            [
                Show(SamusProjectileFrameId.SpazerRightSeed, 2),
                Show(SamusProjectileFrameId.SpazerRightParting, 2),
            ],
            [SamusProjectileSegment.SpazerRightSpread] = [Hold(SamusProjectileFrameId.SpazerRightSpread)],
            [SamusProjectileSegment.SpazerDownRight] =
            [
                Show(SamusProjectileFrameId.SpazerDownRightSeed, 2),
                Show(SamusProjectileFrameId.SpazerDownRightParting, 2),
            ],
            [SamusProjectileSegment.SpazerDownRightSpread] = [Hold(SamusProjectileFrameId.SpazerDownRightSpread)],
            [SamusProjectileSegment.SpazerDown] =
            [
                Show(SamusProjectileFrameId.SpazerDownSeed, 2),
                Show(SamusProjectileFrameId.SpazerDownParting, 2),
            ],
            [SamusProjectileSegment.SpazerDownSpread] = [Hold(SamusProjectileFrameId.SpazerDownSpread)],
            [SamusProjectileSegment.SpazerDownLeft] =
            [
                Show(SamusProjectileFrameId.SpazerDownLeftSeed, 2),
                Show(SamusProjectileFrameId.SpazerDownLeftParting, 2),
            ],
            [SamusProjectileSegment.SpazerDownLeftSpread] = [Hold(SamusProjectileFrameId.SpazerDownLeftSpread)],
            [SamusProjectileSegment.SpazerLeft] =
            [
                Show(SamusProjectileFrameId.SpazerLeftSeed, 2),
                Show(SamusProjectileFrameId.SpazerLeftParting, 2),
            ],
            [SamusProjectileSegment.SpazerLeftSpread] = [Hold(SamusProjectileFrameId.SpazerLeftSpread)],
            [SamusProjectileSegment.SpazerUpLeft] =
            [
                Show(SamusProjectileFrameId.SpazerUpLeftSeed, 2),
                Show(SamusProjectileFrameId.SpazerUpLeftParting, 2),
            ],
            [SamusProjectileSegment.SpazerUpLeftSpread] = [Hold(SamusProjectileFrameId.SpazerUpLeftSpread)],
            [SamusProjectileSegment.SpazerWaveUp] =
            [
                Show(SamusProjectileFrameId.SpazerWaveUpSeed, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpSplitting, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpParting, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpSpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpPartingWithoutDefaultTrail, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpSplittingWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.SpazerWaveUpRight] =
            [
                Show(SamusProjectileFrameId.SpazerWaveUpRightSeed, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpRightSplitting, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpRightParting, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpRightSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpRightNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpRightSpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpRightNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpRightSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpRightPartingWithoutDefaultTrail, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpRightSplittingWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.SpazerWaveRight] =
            [
                Show(SamusProjectileFrameId.SpazerWaveRightSeed, 2),
                Show(SamusProjectileFrameId.SpazerWaveRightSplitting, 2),
                Show(SamusProjectileFrameId.SpazerWaveRightParting, 2),
                Show(SamusProjectileFrameId.SpazerWaveRightSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveRightNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveRightSpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveRightNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveRightSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveRightPartingWithoutDefaultTrail, 2),
                Show(SamusProjectileFrameId.SpazerWaveRightSplittingWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.SpazerWaveDownRight] =
            [
                Show(SamusProjectileFrameId.SpazerWaveDownRightSeed, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownRightSplitting, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownRightParting, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownRightSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownRightNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownRightSpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownRightNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownRightSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownRightPartingWithoutDefaultTrail, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownRightSplittingWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.SpazerWaveDown] =
            [
                Show(SamusProjectileFrameId.SpazerWaveDownSeed, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownSplitting, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownParting, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownSpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownPartingWithoutDefaultTrail, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownSplittingWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.SpazerWaveDownLeft] =
            [
                Show(SamusProjectileFrameId.SpazerWaveDownLeftSeed, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownLeftParting, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownLeftSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownLeftNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownLeftSpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownLeftSpreadShiftedTrail, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownLeftSpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownLeftNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownLeftSpreadingWithoutDefaultTrail, 2),
                Show(SamusProjectileFrameId.SpazerWaveDownLeftPartingWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.SpazerWaveLeft] =
            [
                Show(SamusProjectileFrameId.SpazerWaveLeftSeed, 2),
                Show(SamusProjectileFrameId.SpazerWaveLeftSplitting, 2),
                Show(SamusProjectileFrameId.SpazerWaveLeftParting, 2),
                Show(SamusProjectileFrameId.SpazerWaveLeftSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveLeftNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveLeftSpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveLeftNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveLeftSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveLeftPartingWithoutDefaultTrail, 2),
                Show(SamusProjectileFrameId.SpazerWaveLeftSplittingWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.SpazerWaveUpLeft] =
            [
                Show(SamusProjectileFrameId.SpazerWaveUpLeftSeed, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpLeftSplitting, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpLeftParting, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpLeftSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpLeftNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpLeftSpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpLeftNearlySpread, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpLeftSpreading, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpLeftPartingWithoutDefaultTrail, 2),
                Show(SamusProjectileFrameId.SpazerWaveUpLeftSplittingWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.PlasmaVertical] = [Show(SamusProjectileFrameId.PlasmaVerticalCore, 1)],
            [SamusProjectileSegment.PlasmaVerticalFullLength] = [Hold(SamusProjectileFrameId.PlasmaVerticalFullLength)],
            [SamusProjectileSegment.PlasmaRisingDiagonal] = [Show(SamusProjectileFrameId.PlasmaRisingDiagonalCore, 1)],
            [SamusProjectileSegment.PlasmaRisingDiagonalFullLength] =
                [Hold(SamusProjectileFrameId.PlasmaRisingDiagonalFullLength)],
            [SamusProjectileSegment.PlasmaHorizontal] = [Show(SamusProjectileFrameId.PlasmaHorizontalCore, 1)],
            [SamusProjectileSegment.PlasmaHorizontalFullLength] =
                [Hold(SamusProjectileFrameId.PlasmaHorizontalFullLength)],
            [SamusProjectileSegment.PlasmaFallingDiagonal] =
                [Show(SamusProjectileFrameId.PlasmaFallingDiagonalCore, 1)],
            [SamusProjectileSegment.PlasmaFallingDiagonalFullLength] =
                [Hold(SamusProjectileFrameId.PlasmaFallingDiagonalFullLength)],
            [SamusProjectileSegment.PlasmaIceWaveVertical] =
                [Show(SamusProjectileFrameId.PlasmaIceWaveVerticalCore, 1)],
            [SamusProjectileSegment.PlasmaWaveVertical] =
            [
                Show(SamusProjectileFrameId.PlasmaWaveVerticalShortCore, 2),
                Show(SamusProjectileFrameId.PlasmaWaveVerticalShortLobesNear, 2),
                Show(SamusProjectileFrameId.PlasmaWaveVerticalShortLobesMidway, 2),
                Show(SamusProjectileFrameId.PlasmaWaveVerticalShortLobesFar, 2),
                Show(SamusProjectileFrameId.PlasmaWaveVerticalShortLobesPeak, 2),
                Show(SamusProjectileFrameId.PlasmaWaveVerticalShortLobesFar, 2),
                Show(SamusProjectileFrameId.PlasmaWaveVerticalShortLobesMidway, 2),
                Show(SamusProjectileFrameId.PlasmaWaveVerticalShortLobesNearWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.PlasmaIceWaveRisingDiagonal] =
                [Show(SamusProjectileFrameId.PlasmaIceWaveRisingDiagonalCore, 1)],
            [SamusProjectileSegment.PlasmaWaveRisingDiagonal] =
            [
                Show(SamusProjectileFrameId.PlasmaWaveRisingDiagonalShortCore, 2),
                Show(SamusProjectileFrameId.PlasmaWaveRisingDiagonalShortLobesNear, 2),
                Show(SamusProjectileFrameId.PlasmaWaveRisingDiagonalShortLobesMidway, 2),
                Show(SamusProjectileFrameId.PlasmaWaveRisingDiagonalShortLobesFar, 2),
                Show(SamusProjectileFrameId.PlasmaWaveRisingDiagonalShortLobesPeak, 2),
                Show(SamusProjectileFrameId.PlasmaWaveRisingDiagonalShortLobesFar, 2),
                Show(SamusProjectileFrameId.PlasmaWaveRisingDiagonalShortLobesMidway, 2),
                Show(SamusProjectileFrameId.PlasmaWaveRisingDiagonalShortLobesNearWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.PlasmaWaveHorizontal] =
                [Show(SamusProjectileFrameId.PlasmaWaveHorizontalCore, 1)],
            [SamusProjectileSegment.PlasmaWaveHorizontalSwing] =
            [
                Show(SamusProjectileFrameId.PlasmaWaveHorizontalShortCore, 2),
                Show(SamusProjectileFrameId.PlasmaWaveHorizontalShortLobesNear, 2),
                Show(SamusProjectileFrameId.PlasmaWaveHorizontalShortLobesMidway, 2),
                Show(SamusProjectileFrameId.PlasmaWaveHorizontalShortLobesFar, 2),
                Show(SamusProjectileFrameId.PlasmaWaveHorizontalShortLobesPeak, 2),
                Show(SamusProjectileFrameId.PlasmaWaveHorizontalShortLobesFar, 2),
                Show(SamusProjectileFrameId.PlasmaWaveHorizontalShortLobesMidway, 2),
                Show(SamusProjectileFrameId.PlasmaWaveHorizontalShortLobesNearWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.PlasmaIceWaveFallingDiagonal] =
                [Show(SamusProjectileFrameId.PlasmaIceWaveFallingDiagonalCore, 1)],
            [SamusProjectileSegment.PlasmaWaveFallingDiagonal] =
            [
                Show(SamusProjectileFrameId.PlasmaWaveFallingDiagonalShortCore, 2),
                Show(SamusProjectileFrameId.PlasmaWaveFallingDiagonalShortLobesNear, 2),
                Show(SamusProjectileFrameId.PlasmaWaveFallingDiagonalShortLobesMidway, 2),
                Show(SamusProjectileFrameId.PlasmaWaveFallingDiagonalShortLobesFar, 2),
                Show(SamusProjectileFrameId.PlasmaWaveFallingDiagonalShortLobesPeak, 2),
                Show(SamusProjectileFrameId.PlasmaWaveFallingDiagonalShortLobesFar, 2),
                Show(SamusProjectileFrameId.PlasmaWaveFallingDiagonalShortLobesMidway, 2),
                Show(SamusProjectileFrameId.PlasmaWaveFallingDiagonalShortLobesNearWithoutDefaultTrail, 2),
            ],
            [SamusProjectileSegment.ChargedPowerUp] =
            [
                Show(SamusProjectileFrameId.ChargedPowerUp, 1),
                Show(SamusProjectileFrameId.ChargedPowerUpOrb, 1),
            ],
            [SamusProjectileSegment.ChargedPowerUpRight] =
            [
                Show(SamusProjectileFrameId.ChargedPowerUpRight, 1),
                Show(SamusProjectileFrameId.ChargedPowerUpRightOrb, 1),
            ],
            [SamusProjectileSegment.ChargedPowerRight] =
            [
                Show(SamusProjectileFrameId.ChargedPowerRight, 1),
                Show(SamusProjectileFrameId.ChargedPowerRightOrb, 1),
            ],
            [SamusProjectileSegment.ChargedPowerDownRight] =
            [
                Show(SamusProjectileFrameId.ChargedPowerDownRight, 1),
                Show(SamusProjectileFrameId.ChargedPowerDownRightOrb, 1),
            ],
            [SamusProjectileSegment.ChargedPowerDown] =
            [
                Show(SamusProjectileFrameId.ChargedPowerDown, 1),
                Show(SamusProjectileFrameId.ChargedPowerDownOrb, 1),
            ],
            [SamusProjectileSegment.ChargedPowerDownLeft] =
            [
                Show(SamusProjectileFrameId.ChargedPowerDownLeft, 1),
                Show(SamusProjectileFrameId.ChargedPowerDownLeftOrb, 1),
            ],
            [SamusProjectileSegment.ChargedPowerLeft] =
            [
                Show(SamusProjectileFrameId.ChargedPowerLeft, 1),
                Show(SamusProjectileFrameId.ChargedPowerLeftOrb, 1),
            ],
            [SamusProjectileSegment.ChargedPowerUpLeft] =
            [
                Show(SamusProjectileFrameId.ChargedPowerUpLeft, 1),
                Show(SamusProjectileFrameId.ChargedPowerUpLeftOrb, 1),
            ],
            [SamusProjectileSegment.ChargedWaveUp] = [Show(SamusProjectileFrameId.ChargedWaveUpHidden, 3)],
            [SamusProjectileSegment.ChargedWaveVertical] =
            [
                Show(SamusProjectileFrameId.ChargedWaveVerticalCore, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalCoreStarburst, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesNearOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesMidwayOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesFarOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesPeakOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesFarOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesMidwayOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesNearOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedWaveVerticalLobesNear, 1),
            ],
            [SamusProjectileSegment.ChargedWaveRisingDiagonal] =
            [
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalCore, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalCoreStarburst, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesNearOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesPeakOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedWaveRisingDiagonalLobesNearOrbBelow, 1),
            ],
            [SamusProjectileSegment.ChargedWaveHorizontal] =
            [
                Show(SamusProjectileFrameId.ChargedWaveHorizontalCore, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalCoreStarburst, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesNearOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesPeakOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesNearOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveHorizontalLobesNear, 1),
            ],
            [SamusProjectileSegment.ChargedWaveFallingDiagonal] =
            [
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalCore, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalCoreStarburst, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesNearOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesPeakOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedWaveFallingDiagonalLobesNearOrbBelow, 1),
            ],
            [SamusProjectileSegment.ChargedIce] =
            [
                Show(SamusProjectileFrameId.ChargedIceCrossed, 1),
                Show(SamusProjectileFrameId.ChargedIceStar, 1),
                Show(SamusProjectileFrameId.ChargedIceCrossed, 1),
                Show(SamusProjectileFrameId.ChargedIceStar, 1),
            ],
            [SamusProjectileSegment.ChargedIceWaveUp] = [Show(SamusProjectileFrameId.ChargedIceWaveUpHidden, 3)],
            [SamusProjectileSegment.ChargedIceWaveVertical] =
            [
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalCore, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalCoreStarburst, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesNearOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesMidwayOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesFarOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesPeakOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesFarOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesMidwayOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesNearOrbRight, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveVerticalLobesNear, 1),
            ],
            [SamusProjectileSegment.ChargedIceWaveRisingDiagonal] =
            [
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalCore, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalCoreStarburst, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesNearOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesPeakOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveRisingDiagonalLobesNearOrbBelow, 1),
            ],
            [SamusProjectileSegment.ChargedIceWaveHorizontal] =
            [
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalCore, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalCoreStarburst, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesNearOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesPeakOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesNearOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveHorizontalLobesNear, 1),
            ],
            [SamusProjectileSegment.ChargedIceWaveFallingDiagonal] =
            [
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalCore, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalCoreStarburst, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesNearOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesPeakOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesFarOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesMidwayOrbBelow, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedIceWaveFallingDiagonalLobesNearOrbBelow, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerVertical] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerVerticalStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerVerticalThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerVerticalStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerVerticalThickStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerVerticalSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerVerticalThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerVerticalParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerVerticalThickParting, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerVerticalSpread] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerVerticalSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerVerticalThickSpread, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerRisingDiagonal] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerRisingDiagonalStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerRisingDiagonalThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerRisingDiagonalStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerRisingDiagonalThickStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerRisingDiagonalSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerRisingDiagonalThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerRisingDiagonalParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerRisingDiagonalThickParting, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerRisingDiagonalSpread] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerRisingDiagonalSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerRisingDiagonalThickSpread, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerHorizontal] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerHorizontalStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerHorizontalThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerHorizontalStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerHorizontalThickStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerHorizontalSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerHorizontalThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerHorizontalParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerHorizontalThickParting, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerHorizontalSpread] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerHorizontalSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerHorizontalThickSpread, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerFallingDiagonal] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerFallingDiagonalStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerFallingDiagonalThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerFallingDiagonalStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerFallingDiagonalThickStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerFallingDiagonalSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerFallingDiagonalThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerFallingDiagonalParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerFallingDiagonalThickParting, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerFallingDiagonalSpread] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerFallingDiagonalSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerFallingDiagonalThickSpread, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveUp] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickStartupLong, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveUpWaving] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpSplittingNarrowHitboxTrailless, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpVerticalThickSplittingNarrowHitboxTrailless, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveUpRight] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickStartupLong, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveUpRightWaving] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightSplittingTrailless, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpRightThickSplittingTrailless, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveRight] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickStartupLong, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveRightWaving] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightSplittingNarrowHitboxTrailless, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveRightHorizontalThickSplittingNarrowHitboxTrailless, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveDownRight] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickStartupLong, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveDownRightWaving] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightSplittingTrailless, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownRightThickSplittingTrailless, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveDown] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickStartupLong, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveDownWaving] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownSplittingNarrowHitboxTrailless, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownVerticalThickSplittingNarrowHitboxTrailless, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveDownLeft] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickStartupLong, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveDownLeftWaving] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftSplittingTrailless, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveDownLeftUpRightThickSplittingTrailless, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveLeft] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickStartupLong, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveLeftWaving] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftSplittingNarrowHitboxTrailless, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveLeftHorizontalThickSplittingNarrowHitboxTrailless, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveUpLeft] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickStartupShort, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftStartupLong, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickStartupLong, 1),
            ],
            [SamusProjectileSegment.ChargedSpazerWaveUpLeftWaving] =
            [
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickSeed, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickSplitting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickSpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickNearlySpread, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickSpreading, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickParting, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftSplittingTrailless, 1),
                Show(SamusProjectileFrameId.ChargedSpazerWaveUpLeftDownRightThickSplittingTrailless, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaVertical] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaVerticalCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaVerticalThickCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaVerticalShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaVerticalThickShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaVerticalLong, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaVerticalThickLong, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaVerticalFullLength] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaVerticalFull, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaVerticalThickFull, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaRisingDiagonal] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaRisingDiagonalCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaRisingDiagonalThickCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaRisingDiagonalShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaRisingDiagonalThickShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaRisingDiagonalLong, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaRisingDiagonalThickLong, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaRisingDiagonalFullLength] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaRisingDiagonalFull, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaRisingDiagonalThickFull, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaHorizontal] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaHorizontalCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaHorizontalThickCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaHorizontalShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaHorizontalThickShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaHorizontalLong, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaHorizontalThickLong, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaHorizontalFullLength] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaHorizontalFull, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaHorizontalThickFull, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaFallingDiagonal] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaFallingDiagonalCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaFallingDiagonalThickCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaFallingDiagonalShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaFallingDiagonalThickShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaFallingDiagonalLong, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaFallingDiagonalThickLong, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaFallingDiagonalFullLength] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaFallingDiagonalFull, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaFallingDiagonalThickFull, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaWaveVertical] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalLong, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickLong, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaWaveVerticalWaving] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalLongCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickLongCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalLongLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalLongLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalLongLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalLongLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalLongLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalLongLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalLongLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveVerticalThickLobesNear, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonal] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalLong, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickLong, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonalWaving] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalLongCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickLongCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalLongLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalLongLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalLongLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalLongLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalLongLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalLongLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalLongLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveRisingDiagonalThickLobesNear, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaWaveHorizontal] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalLong, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickLong, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaWaveHorizontalWaving] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalLongCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickLongCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalLongLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalLongLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalLongLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalLongLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalLongLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalLongLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalLongLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveHorizontalThickLobesNear, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonal] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickShort, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalLong, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickLong, 1),
            ],
            [SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonalWaving] =
            [
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalLongCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickLongCore, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalLongLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalLongLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalLongLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalLongLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickLobesPeak, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalLongLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickLobesFar, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalLongLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickLobesMidway, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalLongLobesNear, 1),
                Show(SamusProjectileFrameId.ChargedPlasmaWaveFallingDiagonalThickLobesNear, 1),
            ],
            [SamusProjectileSegment.MissileUp] = [Hold(SamusProjectileFrameId.MissileUp)],
            [SamusProjectileSegment.MissileUpRight] = [Hold(SamusProjectileFrameId.MissileUpRight)],
            [SamusProjectileSegment.MissileRight] = [Hold(SamusProjectileFrameId.MissileRight)],
            [SamusProjectileSegment.MissileDownRight] = [Hold(SamusProjectileFrameId.MissileDownRight)],
            [SamusProjectileSegment.MissileDown] = [Hold(SamusProjectileFrameId.MissileDown)],
            [SamusProjectileSegment.MissileDownLeft] = [Hold(SamusProjectileFrameId.MissileDownLeft)],
            [SamusProjectileSegment.MissileLeft] = [Hold(SamusProjectileFrameId.MissileLeft)],
            [SamusProjectileSegment.MissileUpLeft] = [Hold(SamusProjectileFrameId.MissileUpLeft)],
            [SamusProjectileSegment.SuperMissileUp] = [Hold(SamusProjectileFrameId.SuperMissileUp)],
            [SamusProjectileSegment.SuperMissileUpRight] = [Hold(SamusProjectileFrameId.SuperMissileUpRight)],
            [SamusProjectileSegment.SuperMissileRight] = [Hold(SamusProjectileFrameId.SuperMissileRight)],
            [SamusProjectileSegment.SuperMissileDownRight] = [Hold(SamusProjectileFrameId.SuperMissileDownRight)],
            [SamusProjectileSegment.SuperMissileDown] = [Hold(SamusProjectileFrameId.SuperMissileDown)],
            [SamusProjectileSegment.SuperMissileDownLeft] = [Hold(SamusProjectileFrameId.SuperMissileDownLeft)],
            [SamusProjectileSegment.SuperMissileLeft] = [Hold(SamusProjectileFrameId.SuperMissileLeft)],
            [SamusProjectileSegment.SuperMissileUpLeft] = [Hold(SamusProjectileFrameId.SuperMissileUpLeft)],
            [SamusProjectileSegment.SuperMissileLink] = [Hold(SamusProjectileFrameId.SuperMissileLinkHidden)],
            [SamusProjectileSegment.PowerBomb] =
            [
                Show(SamusProjectileFrameId.PowerBombBright, 5),
                Show(SamusProjectileFrameId.PowerBombDimming, 5),
                Show(SamusProjectileFrameId.PowerBombDark, 5),
            ],
            [SamusProjectileSegment.FastPowerBomb] =
            [
                Show(SamusProjectileFrameId.FastPowerBombBright, 1),
                Show(SamusProjectileFrameId.FastPowerBombDimming, 1),
                Show(SamusProjectileFrameId.FastPowerBombDark, 1),
            ],
            [SamusProjectileSegment.Bomb] =
            [
                Show(SamusProjectileFrameId.BombDark, 5),
                Show(SamusProjectileFrameId.BombSmouldering, 5),
                Show(SamusProjectileFrameId.BombGlowing, 5),
                Show(SamusProjectileFrameId.BombFlashing, 5),
            ],
            [SamusProjectileSegment.FastBomb] =
            [
                Show(SamusProjectileFrameId.FastBombDark, 1),
                Show(SamusProjectileFrameId.FastBombSmouldering, 1),
                Show(SamusProjectileFrameId.FastBombGlowing, 1),
                Show(SamusProjectileFrameId.FastBombFlashing, 1),
            ],
            [SamusProjectileSegment.BeamExplosion] =
            [
                Show(SamusProjectileFrameId.BeamExplosionSpeck, 3),
                Show(SamusProjectileFrameId.BeamExplosionGlint, 3),
                Show(SamusProjectileFrameId.BeamExplosionFlash, 3),
                Show(SamusProjectileFrameId.BeamExplosionRingedFlash, 3),
                Show(SamusProjectileFrameId.BeamExplosionRing, 3),
                Show(SamusProjectileFrameId.BeamExplosionFadingRing, 3),
            ],
            [SamusProjectileSegment.MissileExplosion] =
            [
                Show(SamusProjectileFrameId.MissileExplosionSpark, 3),
                Show(SamusProjectileFrameId.MissileExplosionBall, 3),
                Show(SamusProjectileFrameId.MissileExplosionBlast, 3),
                Show(SamusProjectileFrameId.MissileExplosionFlare, 3),
                Show(SamusProjectileFrameId.MissileExplosionBurst, 3),
                Show(SamusProjectileFrameId.MissileExplosionEmbers, 3),
            ],
            [SamusProjectileSegment.BombExplosion] =
            [
                Show(SamusProjectileFrameId.BombExplosionOrb, 2),
                Show(SamusProjectileFrameId.BombExplosionSparklingOrb, 2),
                Show(SamusProjectileFrameId.BombExplosionBurst, 2),
                Show(SamusProjectileFrameId.BombExplosionWideBurst, 2),
                Show(SamusProjectileFrameId.BombExplosionRing, 2),
            ],
            [SamusProjectileSegment.PlasmaSpecialAttack] =
            [
                Show(SamusProjectileFrameId.PlasmaSpecialAttackOrb, 2),
                Show(SamusProjectileFrameId.PlasmaSpecialAttackSparklingOrb, 2),
                Show(SamusProjectileFrameId.PlasmaSpecialAttackBurst, 2),
                Show(SamusProjectileFrameId.PlasmaSpecialAttackWideBurst, 2),
                Show(SamusProjectileFrameId.PlasmaSpecialAttackRing, 2),
            ],
            [SamusProjectileSegment.SuperMissileExplosion] =
            [
                Show(SamusProjectileFrameId.SuperMissileExplosionBall, 5),
                Show(SamusProjectileFrameId.SuperMissileExplosionBlast, 5),
                Show(SamusProjectileFrameId.SuperMissileExplosionFlare, 5),
                Show(SamusProjectileFrameId.SuperMissileExplosionRingedBall, 5),
                Show(SamusProjectileFrameId.SuperMissileExplosionRing, 5),
                Show(SamusProjectileFrameId.SuperMissileExplosionFadingRing, 5),
            ],
            [SamusProjectileSegment.ShinesparkEcho] = [Hold(SamusProjectileFrameId.ShinesparkEchoHidden)],
            [SamusProjectileSegment.SpazerSpecialAttackTrail] =
            [
                Show(SamusProjectileFrameId.SpazerSpecialAttackTrailHidden, 2),
                Show(SamusProjectileFrameId.SpazerSpecialAttackTrailHiddenWide, 2),
            ],
            [SamusProjectileSegment.SpazerSpecialAttackTrailWidest] =
                [Hold(SamusProjectileFrameId.SpazerSpecialAttackTrailHiddenWidest)],
            [SamusProjectileSegment.WaveSpecialAttack] =
            [
                Show(SamusProjectileFrameId.WaveSpecialAttackCore, 8),
                Show(SamusProjectileFrameId.WaveSpecialAttackCoreStarburst, 8),
            ],
        });

    /// <summary>
    /// The property has no setter, but the Dictionary it returns can still be changed. Adding or
    /// replacing an entry at runtime changes what StartingWith returns to every later caller. For
    /// example, the PlasmaWaveHorizontal entry is one beat of 1 followed by
    /// PlasmaWaveHorizontalSwing, which is 8 beats of 2, or 16, on loop. PlasmaSpecialAttack has
    /// the same five-beat, duration-2 layout as BombExplosion, 10 in all. Here, though,
    /// PlasmaSpecialAttack uses Repeating while BombExplosion uses PlayedOnce, so only
    /// BombExplosion comes to an end.
    /// </summary>
    internal static Dictionary<SamusProjectileSegment, Animation<SamusProjectileSegment>> StartingAt { get; } =
        new()
        {
            [SamusProjectileSegment.PowerUp] = Repeating(SamusProjectileSegment.PowerUp),
            [SamusProjectileSegment.PowerUpRight] = Repeating(SamusProjectileSegment.PowerUpRight),
            [SamusProjectileSegment.PowerRight] = Repeating(SamusProjectileSegment.PowerRight),
            [SamusProjectileSegment.PowerDownRight] = Repeating(SamusProjectileSegment.PowerDownRight),
            [SamusProjectileSegment.PowerDown] = Repeating(SamusProjectileSegment.PowerDown),
            [SamusProjectileSegment.PowerDownLeft] = Repeating(SamusProjectileSegment.PowerDownLeft),
            [SamusProjectileSegment.PowerLeft] = Repeating(SamusProjectileSegment.PowerLeft),
            [SamusProjectileSegment.PowerUpLeft] = Repeating(SamusProjectileSegment.PowerUpLeft),
            [SamusProjectileSegment.WaveUp] = OpeningThenRepeating(SamusProjectileSegment.WaveUp,
                SamusProjectileSegment.WaveVertical),
            [SamusProjectileSegment.WaveVertical] = Repeating(SamusProjectileSegment.WaveVertical),
            [SamusProjectileSegment.WaveRisingDiagonal] = Repeating(SamusProjectileSegment.WaveRisingDiagonal),
            [SamusProjectileSegment.WaveHorizontal] = Repeating(SamusProjectileSegment.WaveHorizontal),
            [SamusProjectileSegment.WaveFallingDiagonal] = Repeating(SamusProjectileSegment.WaveFallingDiagonal),
            [SamusProjectileSegment.Ice] = Repeating(SamusProjectileSegment.Ice),
            [SamusProjectileSegment.SpazerUp] = OpeningThenRepeating(SamusProjectileSegment.SpazerUp,
                SamusProjectileSegment.SpazerUpSpread),
            [SamusProjectileSegment.SpazerUpSpread] = Repeating(SamusProjectileSegment.SpazerUpSpread),
            [SamusProjectileSegment.SpazerUpRight] = OpeningThenRepeating(SamusProjectileSegment.SpazerUpRight,
                SamusProjectileSegment.SpazerUpRightSpread),
            [SamusProjectileSegment.SpazerUpRightSpread] = Repeating(SamusProjectileSegment.SpazerUpRightSpread),
            [SamusProjectileSegment.SpazerRight] = OpeningThenRepeating(SamusProjectileSegment.SpazerRight,
                SamusProjectileSegment.SpazerRightSpread),
            [SamusProjectileSegment.SpazerRightSpread] = Repeating(SamusProjectileSegment.SpazerRightSpread),
            [SamusProjectileSegment.SpazerDownRight] = OpeningThenRepeating(SamusProjectileSegment.SpazerDownRight,
                SamusProjectileSegment.SpazerDownRightSpread),
            [SamusProjectileSegment.SpazerDownRightSpread] = Repeating(SamusProjectileSegment.SpazerDownRightSpread),
            [SamusProjectileSegment.SpazerDown] = OpeningThenRepeating(SamusProjectileSegment.SpazerDown,
                SamusProjectileSegment.SpazerDownSpread),
            [SamusProjectileSegment.SpazerDownSpread] = Repeating(SamusProjectileSegment.SpazerDownSpread),
            [SamusProjectileSegment.SpazerDownLeft] = OpeningThenRepeating(SamusProjectileSegment.SpazerDownLeft,
                SamusProjectileSegment.SpazerDownLeftSpread),
            [SamusProjectileSegment.SpazerDownLeftSpread] = Repeating(SamusProjectileSegment.SpazerDownLeftSpread),
            [SamusProjectileSegment.SpazerLeft] = OpeningThenRepeating(SamusProjectileSegment.SpazerLeft,
                SamusProjectileSegment.SpazerLeftSpread),
            [SamusProjectileSegment.SpazerLeftSpread] = Repeating(SamusProjectileSegment.SpazerLeftSpread),
            [SamusProjectileSegment.SpazerUpLeft] = OpeningThenRepeating(SamusProjectileSegment.SpazerUpLeft,
                SamusProjectileSegment.SpazerUpLeftSpread),
            [SamusProjectileSegment.SpazerUpLeftSpread] = Repeating(SamusProjectileSegment.SpazerUpLeftSpread),
            [SamusProjectileSegment.SpazerWaveUp] = Repeating(SamusProjectileSegment.SpazerWaveUp),
            [SamusProjectileSegment.SpazerWaveUpRight] = Repeating(SamusProjectileSegment.SpazerWaveUpRight),
            [SamusProjectileSegment.SpazerWaveRight] = Repeating(SamusProjectileSegment.SpazerWaveRight),
            [SamusProjectileSegment.SpazerWaveDownRight] = Repeating(SamusProjectileSegment.SpazerWaveDownRight),
            [SamusProjectileSegment.SpazerWaveDown] = Repeating(SamusProjectileSegment.SpazerWaveDown),
            [SamusProjectileSegment.SpazerWaveDownLeft] = Repeating(SamusProjectileSegment.SpazerWaveDownLeft),
            [SamusProjectileSegment.SpazerWaveLeft] = Repeating(SamusProjectileSegment.SpazerWaveLeft),
            [SamusProjectileSegment.SpazerWaveUpLeft] = Repeating(SamusProjectileSegment.SpazerWaveUpLeft),
            [SamusProjectileSegment.PlasmaVertical] = OpeningThenRepeating(SamusProjectileSegment.PlasmaVertical,
                SamusProjectileSegment.PlasmaVerticalFullLength),
            [SamusProjectileSegment.PlasmaVerticalFullLength] =
                Repeating(SamusProjectileSegment.PlasmaVerticalFullLength),
            [SamusProjectileSegment.PlasmaRisingDiagonal] = OpeningThenRepeating(
                SamusProjectileSegment.PlasmaRisingDiagonal,
                SamusProjectileSegment.PlasmaRisingDiagonalFullLength),
            [SamusProjectileSegment.PlasmaRisingDiagonalFullLength] =
                Repeating(SamusProjectileSegment.PlasmaRisingDiagonalFullLength),
            [SamusProjectileSegment.PlasmaHorizontal] = OpeningThenRepeating(
                SamusProjectileSegment.PlasmaHorizontal,
                SamusProjectileSegment.PlasmaHorizontalFullLength),
            [SamusProjectileSegment.PlasmaHorizontalFullLength] =
                Repeating(SamusProjectileSegment.PlasmaHorizontalFullLength),
            [SamusProjectileSegment.PlasmaFallingDiagonal] = OpeningThenRepeating(
                SamusProjectileSegment.PlasmaFallingDiagonal,
                SamusProjectileSegment.PlasmaFallingDiagonalFullLength),
            [SamusProjectileSegment.PlasmaFallingDiagonalFullLength] =
                Repeating(SamusProjectileSegment.PlasmaFallingDiagonalFullLength),
            [SamusProjectileSegment.PlasmaIceWaveVertical] = OpeningThenRepeating(
                SamusProjectileSegment.PlasmaIceWaveVertical,
                SamusProjectileSegment.PlasmaWaveVertical),
            [SamusProjectileSegment.PlasmaWaveVertical] = Repeating(SamusProjectileSegment.PlasmaWaveVertical),
            [SamusProjectileSegment.PlasmaIceWaveRisingDiagonal] = OpeningThenRepeating(
                SamusProjectileSegment.PlasmaIceWaveRisingDiagonal,
                SamusProjectileSegment.PlasmaWaveRisingDiagonal),
            [SamusProjectileSegment.PlasmaWaveRisingDiagonal] =
                Repeating(SamusProjectileSegment.PlasmaWaveRisingDiagonal),
            [SamusProjectileSegment.PlasmaWaveHorizontal] = OpeningThenRepeating(
                SamusProjectileSegment.PlasmaWaveHorizontal,
                SamusProjectileSegment.PlasmaWaveHorizontalSwing),
            [SamusProjectileSegment.PlasmaWaveHorizontalSwing] =
                Repeating(SamusProjectileSegment.PlasmaWaveHorizontalSwing),
            [SamusProjectileSegment.PlasmaIceWaveFallingDiagonal] = OpeningThenRepeating(
                SamusProjectileSegment.PlasmaIceWaveFallingDiagonal,
                SamusProjectileSegment.PlasmaWaveFallingDiagonal),
            [SamusProjectileSegment.PlasmaWaveFallingDiagonal] =
                Repeating(SamusProjectileSegment.PlasmaWaveFallingDiagonal),
            [SamusProjectileSegment.ChargedPowerUp] = Repeating(SamusProjectileSegment.ChargedPowerUp),
            [SamusProjectileSegment.ChargedPowerUpRight] = Repeating(SamusProjectileSegment.ChargedPowerUpRight),
            [SamusProjectileSegment.ChargedPowerRight] = Repeating(SamusProjectileSegment.ChargedPowerRight),
            [SamusProjectileSegment.ChargedPowerDownRight] = Repeating(SamusProjectileSegment.ChargedPowerDownRight),
            [SamusProjectileSegment.ChargedPowerDown] = Repeating(SamusProjectileSegment.ChargedPowerDown),
            [SamusProjectileSegment.ChargedPowerDownLeft] = Repeating(SamusProjectileSegment.ChargedPowerDownLeft),
            [SamusProjectileSegment.ChargedPowerLeft] = Repeating(SamusProjectileSegment.ChargedPowerLeft),
            [SamusProjectileSegment.ChargedPowerUpLeft] = Repeating(SamusProjectileSegment.ChargedPowerUpLeft),
            [SamusProjectileSegment.ChargedWaveUp] = OpeningThenRepeating(SamusProjectileSegment.ChargedWaveUp,
                SamusProjectileSegment.ChargedWaveVertical),
            [SamusProjectileSegment.ChargedWaveVertical] = Repeating(SamusProjectileSegment.ChargedWaveVertical),
            [SamusProjectileSegment.ChargedWaveRisingDiagonal] =
                Repeating(SamusProjectileSegment.ChargedWaveRisingDiagonal),
            [SamusProjectileSegment.ChargedWaveHorizontal] = Repeating(SamusProjectileSegment.ChargedWaveHorizontal),
            [SamusProjectileSegment.ChargedWaveFallingDiagonal] =
                Repeating(SamusProjectileSegment.ChargedWaveFallingDiagonal),
            [SamusProjectileSegment.ChargedIce] = Repeating(SamusProjectileSegment.ChargedIce),
            [SamusProjectileSegment.ChargedIceWaveUp] = OpeningThenRepeating(SamusProjectileSegment.ChargedIceWaveUp,
                SamusProjectileSegment.ChargedIceWaveVertical),
            [SamusProjectileSegment.ChargedIceWaveVertical] =
                Repeating(SamusProjectileSegment.ChargedIceWaveVertical),
            [SamusProjectileSegment.ChargedIceWaveRisingDiagonal] =
                Repeating(SamusProjectileSegment.ChargedIceWaveRisingDiagonal),
            [SamusProjectileSegment.ChargedIceWaveHorizontal] =
                Repeating(SamusProjectileSegment.ChargedIceWaveHorizontal),
            [SamusProjectileSegment.ChargedIceWaveFallingDiagonal] =
                Repeating(SamusProjectileSegment.ChargedIceWaveFallingDiagonal),
            [SamusProjectileSegment.ChargedSpazerVertical] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerVertical,
                SamusProjectileSegment.ChargedSpazerVerticalSpread),
            [SamusProjectileSegment.ChargedSpazerVerticalSpread] =
                Repeating(SamusProjectileSegment.ChargedSpazerVerticalSpread),
            [SamusProjectileSegment.ChargedSpazerRisingDiagonal] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerRisingDiagonal,
                SamusProjectileSegment.ChargedSpazerRisingDiagonalSpread),
            [SamusProjectileSegment.ChargedSpazerRisingDiagonalSpread] =
                Repeating(SamusProjectileSegment.ChargedSpazerRisingDiagonalSpread),
            [SamusProjectileSegment.ChargedSpazerHorizontal] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerHorizontal,
                SamusProjectileSegment.ChargedSpazerHorizontalSpread),
            [SamusProjectileSegment.ChargedSpazerHorizontalSpread] =
                Repeating(SamusProjectileSegment.ChargedSpazerHorizontalSpread),
            [SamusProjectileSegment.ChargedSpazerFallingDiagonal] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerFallingDiagonal,
                SamusProjectileSegment.ChargedSpazerFallingDiagonalSpread),
            [SamusProjectileSegment.ChargedSpazerFallingDiagonalSpread] =
                Repeating(SamusProjectileSegment.ChargedSpazerFallingDiagonalSpread),
            [SamusProjectileSegment.ChargedSpazerWaveUp] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerWaveUp,
                SamusProjectileSegment.ChargedSpazerWaveUpWaving),
            [SamusProjectileSegment.ChargedSpazerWaveUpWaving] =
                Repeating(SamusProjectileSegment.ChargedSpazerWaveUpWaving),
            [SamusProjectileSegment.ChargedSpazerWaveUpRight] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerWaveUpRight,
                SamusProjectileSegment.ChargedSpazerWaveUpRightWaving),
            [SamusProjectileSegment.ChargedSpazerWaveUpRightWaving] =
                Repeating(SamusProjectileSegment.ChargedSpazerWaveUpRightWaving),
            [SamusProjectileSegment.ChargedSpazerWaveRight] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerWaveRight,
                SamusProjectileSegment.ChargedSpazerWaveRightWaving),
            [SamusProjectileSegment.ChargedSpazerWaveRightWaving] =
                Repeating(SamusProjectileSegment.ChargedSpazerWaveRightWaving),
            [SamusProjectileSegment.ChargedSpazerWaveDownRight] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerWaveDownRight,
                SamusProjectileSegment.ChargedSpazerWaveDownRightWaving),
            [SamusProjectileSegment.ChargedSpazerWaveDownRightWaving] =
                Repeating(SamusProjectileSegment.ChargedSpazerWaveDownRightWaving),
            [SamusProjectileSegment.ChargedSpazerWaveDown] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerWaveDown,
                SamusProjectileSegment.ChargedSpazerWaveDownWaving),
            [SamusProjectileSegment.ChargedSpazerWaveDownWaving] =
                Repeating(SamusProjectileSegment.ChargedSpazerWaveDownWaving),
            [SamusProjectileSegment.ChargedSpazerWaveDownLeft] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerWaveDownLeft,
                SamusProjectileSegment.ChargedSpazerWaveDownLeftWaving),
            [SamusProjectileSegment.ChargedSpazerWaveDownLeftWaving] =
                Repeating(SamusProjectileSegment.ChargedSpazerWaveDownLeftWaving),
            [SamusProjectileSegment.ChargedSpazerWaveLeft] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerWaveLeft,
                SamusProjectileSegment.ChargedSpazerWaveLeftWaving),
            [SamusProjectileSegment.ChargedSpazerWaveLeftWaving] =
                Repeating(SamusProjectileSegment.ChargedSpazerWaveLeftWaving),
            [SamusProjectileSegment.ChargedSpazerWaveUpLeft] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedSpazerWaveUpLeft,
                SamusProjectileSegment.ChargedSpazerWaveUpLeftWaving),
            [SamusProjectileSegment.ChargedSpazerWaveUpLeftWaving] =
                Repeating(SamusProjectileSegment.ChargedSpazerWaveUpLeftWaving),
            [SamusProjectileSegment.ChargedPlasmaVertical] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedPlasmaVertical,
                SamusProjectileSegment.ChargedPlasmaVerticalFullLength),
            [SamusProjectileSegment.ChargedPlasmaVerticalFullLength] =
                Repeating(SamusProjectileSegment.ChargedPlasmaVerticalFullLength),
            [SamusProjectileSegment.ChargedPlasmaRisingDiagonal] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedPlasmaRisingDiagonal,
                SamusProjectileSegment.ChargedPlasmaRisingDiagonalFullLength),
            [SamusProjectileSegment.ChargedPlasmaRisingDiagonalFullLength] =
                Repeating(SamusProjectileSegment.ChargedPlasmaRisingDiagonalFullLength),
            [SamusProjectileSegment.ChargedPlasmaHorizontal] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedPlasmaHorizontal,
                SamusProjectileSegment.ChargedPlasmaHorizontalFullLength),
            [SamusProjectileSegment.ChargedPlasmaHorizontalFullLength] =
                Repeating(SamusProjectileSegment.ChargedPlasmaHorizontalFullLength),
            [SamusProjectileSegment.ChargedPlasmaFallingDiagonal] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedPlasmaFallingDiagonal,
                SamusProjectileSegment.ChargedPlasmaFallingDiagonalFullLength),
            [SamusProjectileSegment.ChargedPlasmaFallingDiagonalFullLength] =
                Repeating(SamusProjectileSegment.ChargedPlasmaFallingDiagonalFullLength),
            [SamusProjectileSegment.ChargedPlasmaWaveVertical] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedPlasmaWaveVertical,
                SamusProjectileSegment.ChargedPlasmaWaveVerticalWaving),
            [SamusProjectileSegment.ChargedPlasmaWaveVerticalWaving] =
                Repeating(SamusProjectileSegment.ChargedPlasmaWaveVerticalWaving),
            [SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonal] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonal,
                SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonalWaving),
            [SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonalWaving] =
                Repeating(SamusProjectileSegment.ChargedPlasmaWaveRisingDiagonalWaving),
            [SamusProjectileSegment.ChargedPlasmaWaveHorizontal] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedPlasmaWaveHorizontal,
                SamusProjectileSegment.ChargedPlasmaWaveHorizontalWaving),
            [SamusProjectileSegment.ChargedPlasmaWaveHorizontalWaving] =
                Repeating(SamusProjectileSegment.ChargedPlasmaWaveHorizontalWaving),
            [SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonal] = OpeningThenRepeating(
                SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonal,
                SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonalWaving),
            [SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonalWaving] =
                Repeating(SamusProjectileSegment.ChargedPlasmaWaveFallingDiagonalWaving),
            [SamusProjectileSegment.MissileUp] = Repeating(SamusProjectileSegment.MissileUp),
            [SamusProjectileSegment.MissileUpRight] = Repeating(SamusProjectileSegment.MissileUpRight),
            [SamusProjectileSegment.MissileRight] = Repeating(SamusProjectileSegment.MissileRight),
            [SamusProjectileSegment.MissileDownRight] = Repeating(SamusProjectileSegment.MissileDownRight),
            [SamusProjectileSegment.MissileDown] = Repeating(SamusProjectileSegment.MissileDown),
            [SamusProjectileSegment.MissileDownLeft] = Repeating(SamusProjectileSegment.MissileDownLeft),
            [SamusProjectileSegment.MissileLeft] = Repeating(SamusProjectileSegment.MissileLeft),
            [SamusProjectileSegment.MissileUpLeft] = Repeating(SamusProjectileSegment.MissileUpLeft),
            [SamusProjectileSegment.SuperMissileUp] = Repeating(SamusProjectileSegment.SuperMissileUp),
            [SamusProjectileSegment.SuperMissileUpRight] = Repeating(SamusProjectileSegment.SuperMissileUpRight),
            [SamusProjectileSegment.SuperMissileRight] = Repeating(SamusProjectileSegment.SuperMissileRight),
            [SamusProjectileSegment.SuperMissileDownRight] = Repeating(SamusProjectileSegment.SuperMissileDownRight),
            [SamusProjectileSegment.SuperMissileDown] = Repeating(SamusProjectileSegment.SuperMissileDown),
            [SamusProjectileSegment.SuperMissileDownLeft] = Repeating(SamusProjectileSegment.SuperMissileDownLeft),
            [SamusProjectileSegment.SuperMissileLeft] = Repeating(SamusProjectileSegment.SuperMissileLeft),
            [SamusProjectileSegment.SuperMissileUpLeft] = Repeating(SamusProjectileSegment.SuperMissileUpLeft),
            [SamusProjectileSegment.SuperMissileLink] = Repeating(SamusProjectileSegment.SuperMissileLink),
            [SamusProjectileSegment.PowerBomb] = Repeating(SamusProjectileSegment.PowerBomb),
            [SamusProjectileSegment.FastPowerBomb] = Repeating(SamusProjectileSegment.FastPowerBomb),
            [SamusProjectileSegment.Bomb] = Repeating(SamusProjectileSegment.Bomb),
            [SamusProjectileSegment.FastBomb] = Repeating(SamusProjectileSegment.FastBomb),
            [SamusProjectileSegment.BeamExplosion] = PlayedOnce(SamusProjectileSegment.BeamExplosion),
            [SamusProjectileSegment.MissileExplosion] = PlayedOnce(SamusProjectileSegment.MissileExplosion),
            [SamusProjectileSegment.BombExplosion] = PlayedOnce(SamusProjectileSegment.BombExplosion),
            [SamusProjectileSegment.PlasmaSpecialAttack] =
                Repeating(SamusProjectileSegment.PlasmaSpecialAttack),
            [SamusProjectileSegment.SuperMissileExplosion] =
                PlayedOnce(SamusProjectileSegment.SuperMissileExplosion),
            [SamusProjectileSegment.ShinesparkEcho] = Repeating(SamusProjectileSegment.ShinesparkEcho),
            [SamusProjectileSegment.SpazerSpecialAttackTrail] = OpeningThenRepeating(
                SamusProjectileSegment.SpazerSpecialAttackTrail,
                SamusProjectileSegment.SpazerSpecialAttackTrailWidest),
            [SamusProjectileSegment.SpazerSpecialAttackTrailWidest] =
                Repeating(SamusProjectileSegment.SpazerSpecialAttackTrailWidest),
            [SamusProjectileSegment.WaveSpecialAttack] =
                Repeating(SamusProjectileSegment.WaveSpecialAttack),
        };

    /// <summary>
    /// This is a plain dictionary indexer. A segment with no key in StartingAt throws
    /// KeyNotFoundException rather than returning null or a default animation. The stored instance
    /// is returned as it is and nothing here copies it, so every caller that starts from the same
    /// segment gets the same Animation object. Passing a settled segment such as SpazerRightSpread
    /// or PlasmaHorizontalFullLength starts in its Repeating entry and skips the opening.
    /// </summary>
    internal static Animation<SamusProjectileSegment> StartingWith(SamusProjectileSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// The duration is passed through unchecked, so a 0 or a negative value would reach Frame as
    /// written. Every Show call in Segments uses a value from 1 to 8. The return type is the base
    /// AnimationBeat rather than Frame, so that Show and Hold beats can share one array type.
    /// </summary>
    private static AnimationBeat<SamusProjectileFrameId, NoAnimationCue> Show(
        SamusProjectileFrameId frame, int duration) =>
        new AnimationBeat<SamusProjectileFrameId, NoAnimationCue>.Frame(frame, duration);

    /// <summary>
    /// No duration is passed, so a held beat adds nothing to a segment's total. Every table here
    /// that uses Hold has it as its only beat. Examples are the eight Power directions, the Missile
    /// and SuperMissile directions, the Spazer Spread tables, the Plasma FullLength tables,
    /// SuperMissileLink, ShinesparkEcho and SpazerSpecialAttackTrailWidest. StartingAt still wraps
    /// those with Repeating, or with OpeningThenRepeating when they follow an opening.
    /// </summary>
    private static AnimationBeat<SamusProjectileFrameId, NoAnimationCue> Hold(SamusProjectileFrameId frame) =>
        new AnimationBeat<SamusProjectileFrameId, NoAnimationCue>.HeldFrame(frame);

    /// <summary>
    /// The one-element list holds the whole segment, so a looping pass covers every beat in table
    /// order and wraps from the last beat to the first. For example, WaveVertical goes from
    /// LeftNear back to Centre. The same helper serves held single-beat tables and multi-beat
    /// cycles such as the 20-long SpazerWave directions.
    /// </summary>
    private static Animation<SamusProjectileSegment> Repeating(SamusProjectileSegment segment) =>
        Animation<SamusProjectileSegment>.Looping([Segments.Whole(segment)]);

    /// <summary>
    /// The opening segment goes into LeadingInto's first list and the repeated segment into its
    /// second. Both parameters have the same enum type, so swapping the arguments still compiles
    /// and makes the lead-in the looping part. Each side wraps the whole table, so the full opening
    /// comes before the repeated segment. SpazerRight gives 4 before SpazerRightSpread. WaveUp
    /// gives its 4-long Hidden frame before the 16-long WaveVertical cycle. ChargedSpazerWaveRight
    /// gives 4 before its 20-long Waving table. PlasmaVertical gives a single beat of 1 before the
    /// held PlasmaVerticalFullLength. Both segments need a table in Segments, and this helper adds
    /// no check of its own. Every use in StartingAt also gives the repeated segment its own
    /// Repeating entry, so callers can start there and skip the opening.
    /// </summary>
    private static Animation<SamusProjectileSegment> OpeningThenRepeating(
        SamusProjectileSegment opening, SamusProjectileSegment repeated) =>
        Animation<SamusProjectileSegment>.LeadingInto([Segments.Whole(opening)], [Segments.Whole(repeated)]);

    /// <summary>
    /// This helper uses AnimationEnd.Stops instead of a looping factory. In StartingAt it is used
    /// only for BeamExplosion, MissileExplosion, BombExplosion and SuperMissileExplosion, which are
    /// 18, 18, 10 and 30 long. Unlike the other helpers, it calls the Animation constructor
    /// directly through target-typed new.
    /// </summary>
    private static Animation<SamusProjectileSegment> PlayedOnce(SamusProjectileSegment segment) =>
        new([Segments.Whole(segment)], AnimationEnd.Stops);
}
