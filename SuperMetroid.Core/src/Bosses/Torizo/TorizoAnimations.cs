/*
 * Builds a read-only table that maps every TorizoAnimation to an Animation made of body segments,
 * then serves lookups from it. The beat arrays come from three other segment tables, merged into
 * one dictionary and wrapped as Segments. Every table entry gets its phases from Segments.Whole or
 * Segments.Repeated, mostly through the private helpers below, which compose the shared shapes:
 * awakening, two-leg walk, looping walk, lead into walk, spew, sonic booms, jump and fall.
 * Segments is declared above StartingAt, so its initialiser runs first. A key found in more than
 * one of the merged tables makes the Dictionary constructor throw during type initialisation.
 * Start and ContinueWith both look up StartingAt, so an animation missing from the table throws
 * KeyNotFoundException.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// The Torizo's animations, played out over its body segments: windups, repeated bursts and throws, walks that loop, and finishes that hold or stop, for both the Bomb Torizo and the Golden Torizo.
/// </summary>
internal static partial class TorizoAnimations
{
    /// <summary>
    /// Given to Spew as the burst count for the four non-Golden chozo-orb spewing animations, which
    /// all use BombChozoOrbBurst as their repeated segment. Each of those animations is built as
    /// lead, BombChozoOrbBurst repeated through Segments.Repeated with this count, and then the end
    /// segment for its facing and foot. Changing this value alters all four at once and leaves the
    /// Golden spews untouched, because they take GoldenSpewBursts instead.
    /// </summary>
    private const int BombSpewBursts = 3;
    /// <summary>
    /// Used in the same way as BombSpewBursts, but only for the four Golden spewing animations,
    /// whose repeated segment is GoldenChozoOrbBurst. At 6, the Golden burst count is twice the
    /// Bomb Torizo's 3. The lead and end segments still vary by facing and foot, so this count is
    /// the only value the four Golden spews share apart from the burst segment itself.
    /// </summary>
    private const int GoldenSpewBursts = 6;
    /// <summary>
    /// Used as the count for two different segments. In Stunned it repeats
    /// StunnedEyesLightingAgain. In Awakening it repeats SeatedEyesLightingAgain, so it also sets
    /// the count for BombTorizoAwakening and GoldenTorizoSettling. Changing it therefore alters
    /// three animations together. The Golden eye-beam glow is also repeated twice, but it uses a
    /// literal 2 rather than this constant, so it does not follow a change here.
    /// </summary>
    private const int EyesLightingAgainPlays = 2;
    /// <summary>
    /// Used only by Awakening, where it repeats StandingColourFade between the stand-up segment and
    /// the fight-start segment. That makes it the count for both BombTorizoAwakening and
    /// GoldenTorizoSettling. At 16 it is the largest repeat count in this file, well above the
    /// dying animation's literal counts of 8 explosions and 14 flickers.
    /// </summary>
    private const int StandingColourFadePlays = 16;

    /// <summary>The body segments, by what each one looks like.</summary>
    internal static AnimationSegments<TorizoBodySegment, EnemyFrameId, TorizoCue> Segments { get; }
        = new AnimationSegments<TorizoBodySegment, EnemyFrameId, TorizoCue>(
            new Dictionary<TorizoBodySegment, AnimationBeat<EnemyFrameId, TorizoCue>[]>(
                TorizoEncounterAnimations.Segments.Concat(
                    TorizoFacedAnimations.Segments.Concat(GoldenTorizoAnimations.Segments))));

    /// <summary>Where each animation begins — its segments, the ends it may hold or stop at, and whether it loops.</summary>
    internal static IReadOnlyDictionary<TorizoAnimation, Animation<TorizoBodySegment>> StartingAt { get; } =
        new Dictionary<TorizoAnimation, Animation<TorizoBodySegment>>
        {
            [TorizoAnimation.BombTorizoGutBlowingUp] = new Animation<TorizoBodySegment>([Segments.Whole(TorizoBodySegment.BombTorizoGutBlowingUp)], AnimationEnd.Holds),
            [TorizoAnimation.BombTorizoFaceBlowingUp] = new Animation<TorizoBodySegment>([Segments.Whole(TorizoBodySegment.BombTorizoFaceBlowingUp)], AnimationEnd.Holds),
            [TorizoAnimation.Dying] = new Animation<TorizoBodySegment>(
                [
                    Segments.Whole(TorizoBodySegment.Dying),
                    Segments.Repeated(TorizoBodySegment.DyingExplosions, 8),
                    Segments.Whole(TorizoBodySegment.DyingFadeToBlack),
                    Segments.Repeated(TorizoBodySegment.DyingFlickering, 14),
                    Segments.Whole(TorizoBodySegment.DyingFinish),
                ],
                AnimationEnd.Stops),
            [TorizoAnimation.BombTorizoDormant] = new Animation<TorizoBodySegment>([Segments.Whole(TorizoBodySegment.BombTorizoDormant)], AnimationEnd.Holds),
            [TorizoAnimation.BombTorizoAwakening] = Awakening(
                TorizoBodySegment.BombTorizoAwakening, TorizoBodySegment.BombTorizoStandingUp, TorizoBodySegment.BombTorizoFightStart,
                Walk(TorizoBodySegment.FacingLeftWalkingLeftLegMoving, TorizoBodySegment.FacingLeftWalkingRightLegMoving)),
            [TorizoAnimation.Stunned] = new Animation<TorizoBodySegment>(
                [
                    Segments.Whole(TorizoBodySegment.Stunned),
                    Segments.Repeated(TorizoBodySegment.StunnedEyesLightingAgain, EyesLightingAgainPlays),
                    Segments.Whole(TorizoBodySegment.StunnedRecovery),
                ],
                AnimationEnd.Holds),
            [TorizoAnimation.TurningLeft] = ThenWalking(TorizoBodySegment.Turning, TorizoBodySegment.FacingLeftWalkingRightLegMoving, TorizoBodySegment.FacingLeftWalkingLeftLegMoving),
            [TorizoAnimation.FacingLeftSpewingChozoOrbsRightFootForward] = Spew(TorizoBodySegment.FacingLeftSpewingChozoOrbsRightFootForward, TorizoBodySegment.BombChozoOrbBurst, BombSpewBursts, TorizoBodySegment.FacingLeftSpewingChozoOrbsRightFootForwardEnd),
            [TorizoAnimation.FacingLeftSpewingChozoOrbsLeftFootForward] = Spew(TorizoBodySegment.FacingLeftSpewingChozoOrbsLeftFootForward, TorizoBodySegment.BombChozoOrbBurst, BombSpewBursts, TorizoBodySegment.FacingLeftSpewingChozoOrbsLeftFootForwardEnd),
            [TorizoAnimation.FacingLeftSonicBoomsRightFootForward] = SonicBooms(TorizoBodySegment.FacingLeftSonicBoomsRightFootForwardThrowing, TorizoBodySegment.FacingLeftSonicBoomsRightFootForwardEnd),
            [TorizoAnimation.FacingLeftSonicBoomsLeftFootForward] = SonicBooms(TorizoBodySegment.FacingLeftSonicBoomsLeftFootForwardThrowing, TorizoBodySegment.FacingLeftSonicBoomsLeftFootForwardEnd),
            [TorizoAnimation.FacingLeftExplosiveSwipeRightFootForward] = new Animation<TorizoBodySegment>([Segments.Whole(TorizoBodySegment.FacingLeftExplosiveSwipeRightFootForward)], AnimationEnd.Holds),
            [TorizoAnimation.FacingLeftExplosiveSwipeLeftFootForward] = new Animation<TorizoBodySegment>([Segments.Whole(TorizoBodySegment.FacingLeftExplosiveSwipeLeftFootForward)], AnimationEnd.Holds),
            [TorizoAnimation.FacingLeftJumpingForward] = Jump(TorizoBodySegment.FacingLeftJumpingForward, TorizoBodySegment.FacingLeftRising),
            [TorizoAnimation.FacingLeftFalling] = Fall(TorizoBodySegment.FacingLeftFalling, TorizoBodySegment.FacingLeftFallingPose),
            [TorizoAnimation.FacingLeftLanding] = ThenWalking(TorizoBodySegment.FacingLeftLanding, TorizoBodySegment.FacingLeftWalkingLeftLegMoving, TorizoBodySegment.FacingLeftWalkingRightLegMoving),
            [TorizoAnimation.FacingLeftJumpingBackwardToLeftFoot] = Jump(TorizoBodySegment.FacingLeftJumpingBackwardToLeftFoot, TorizoBodySegment.FacingLeftRising),
            [TorizoAnimation.FacingLeftFallingBackwardToLeftFoot] = Fall(TorizoBodySegment.FacingLeftFallingBackwardToLeftFoot, TorizoBodySegment.FacingLeftFallingPose),
            [TorizoAnimation.FacingLeftLandingBackwardOnLeftFoot] = ThenWalking(TorizoBodySegment.FacingLeftLandingBackwardOnLeftFoot, TorizoBodySegment.FacingLeftWalkingRightLegMoving, TorizoBodySegment.FacingLeftWalkingLeftLegMoving),
            [TorizoAnimation.FacingLeftJumpingBackwardToRightFoot] = Jump(TorizoBodySegment.FacingLeftJumpingBackwardToRightFoot, TorizoBodySegment.FacingLeftRising),
            [TorizoAnimation.FacingLeftFallingBackwardToRightFoot] = Fall(TorizoBodySegment.FacingLeftFallingBackwardToRightFoot, TorizoBodySegment.FacingLeftFallingPose),
            [TorizoAnimation.FacingLeftLandingBackwardOnRightFoot] = ThenWalking(TorizoBodySegment.FacingLeftLandingBackwardOnRightFoot, TorizoBodySegment.FacingLeftWalkingLeftLegMoving, TorizoBodySegment.FacingLeftWalkingRightLegMoving),
            [TorizoAnimation.FacelessTurningLeft] = ThenWalking(TorizoBodySegment.TurningQuickly, TorizoBodySegment.FacingLeftFacelessWalkingRightLegMoving, TorizoBodySegment.FacingLeftFacelessWalkingLeftLegMoving),
            [TorizoAnimation.FacingLeftFacelessWalkingRightLegMoving] = Walking(TorizoBodySegment.FacingLeftFacelessWalkingRightLegMoving, TorizoBodySegment.FacingLeftFacelessWalkingLeftLegMoving),
            [TorizoAnimation.FacingLeftFacelessWalkingLeftLegMoving] = Walking(TorizoBodySegment.FacingLeftFacelessWalkingLeftLegMoving, TorizoBodySegment.FacingLeftFacelessWalkingRightLegMoving),
            [TorizoAnimation.TurningRight] = ThenWalking(TorizoBodySegment.Turning, TorizoBodySegment.FacingRightWalkingLeftLegMoving, TorizoBodySegment.FacingRightWalkingRightLegMoving),
            [TorizoAnimation.FacingRightSpewingChozoOrbsLeftFootForward] = Spew(TorizoBodySegment.FacingRightSpewingChozoOrbsLeftFootForward, TorizoBodySegment.BombChozoOrbBurst, BombSpewBursts, TorizoBodySegment.FacingRightSpewingChozoOrbsLeftFootForwardEnd),
            [TorizoAnimation.FacingRightSpewingChozoOrbsRightFootForward] = Spew(TorizoBodySegment.FacingRightSpewingChozoOrbsRightFootForward, TorizoBodySegment.BombChozoOrbBurst, BombSpewBursts, TorizoBodySegment.FacingRightSpewingChozoOrbsRightFootForwardEnd),
            [TorizoAnimation.FacingRightSonicBoomsLeftFootForward] = SonicBooms(TorizoBodySegment.FacingRightSonicBoomsLeftFootForwardThrowing, TorizoBodySegment.FacingRightSonicBoomsLeftFootForwardEnd),
            [TorizoAnimation.FacingRightSonicBoomsRightFootForward] = SonicBooms(TorizoBodySegment.FacingRightSonicBoomsRightFootForwardThrowing, TorizoBodySegment.FacingRightSonicBoomsRightFootForwardEnd),
            [TorizoAnimation.FacingRightExplosiveSwipeLeftFootForward] = new Animation<TorizoBodySegment>([Segments.Whole(TorizoBodySegment.FacingRightExplosiveSwipeLeftFootForward)], AnimationEnd.Holds),
            [TorizoAnimation.FacingRightExplosiveSwipeRightFootForward] = new Animation<TorizoBodySegment>([Segments.Whole(TorizoBodySegment.FacingRightExplosiveSwipeRightFootForward)], AnimationEnd.Holds),
            [TorizoAnimation.FacingRightJumpingForward] = Jump(TorizoBodySegment.FacingRightJumpingForward, TorizoBodySegment.FacingRightRising),
            [TorizoAnimation.FacingRightFalling] = Fall(TorizoBodySegment.FacingRightFalling, TorizoBodySegment.FacingRightFallingPose),
            [TorizoAnimation.FacingRightLanding] = ThenWalking(TorizoBodySegment.FacingRightLanding, TorizoBodySegment.FacingRightWalkingRightLegMoving, TorizoBodySegment.FacingRightWalkingLeftLegMoving),
            [TorizoAnimation.FacingRightJumpingBackwardToRightFoot] = Jump(TorizoBodySegment.FacingRightJumpingBackwardToRightFoot, TorizoBodySegment.FacingRightRising),
            [TorizoAnimation.FacingRightFallingBackwardToRightFoot] = Fall(TorizoBodySegment.FacingRightFallingBackwardToRightFoot, TorizoBodySegment.FacingRightFallingPose),
            [TorizoAnimation.FacingRightLandingBackwardOnRightFoot] = ThenWalking(TorizoBodySegment.FacingRightLandingBackwardOnRightFoot, TorizoBodySegment.FacingRightWalkingLeftLegMoving, TorizoBodySegment.FacingRightWalkingRightLegMoving),
            [TorizoAnimation.FacingRightJumpingBackwardToLeftFoot] = Jump(TorizoBodySegment.FacingRightJumpingBackwardToLeftFoot, TorizoBodySegment.FacingRightRising),
            [TorizoAnimation.FacingRightFallingBackwardToLeftFoot] = Fall(TorizoBodySegment.FacingRightFallingBackwardToLeftFoot, TorizoBodySegment.FacingRightFallingPose),
            [TorizoAnimation.FacingRightLandingBackwardOnLeftFoot] = ThenWalking(TorizoBodySegment.FacingRightLandingBackwardOnLeftFoot, TorizoBodySegment.FacingRightWalkingRightLegMoving, TorizoBodySegment.FacingRightWalkingLeftLegMoving),
            [TorizoAnimation.FacelessTurningRight] = ThenWalking(TorizoBodySegment.TurningQuickly, TorizoBodySegment.FacingRightFacelessWalkingLeftLegMoving, TorizoBodySegment.FacingRightFacelessWalkingRightLegMoving),
            [TorizoAnimation.FacingRightFacelessWalkingLeftLegMoving] = Walking(TorizoBodySegment.FacingRightFacelessWalkingLeftLegMoving, TorizoBodySegment.FacingRightFacelessWalkingRightLegMoving),
            [TorizoAnimation.FacingRightFacelessWalkingRightLegMoving] = Walking(TorizoBodySegment.FacingRightFacelessWalkingRightLegMoving, TorizoBodySegment.FacingRightFacelessWalkingLeftLegMoving),
            [TorizoAnimation.GoldenTorizoDormant] = new Animation<TorizoBodySegment>([Segments.Whole(TorizoBodySegment.GoldenTorizoDormant)], AnimationEnd.Holds),
            [TorizoAnimation.GoldenTorizoAwakening] = Animation<TorizoBodySegment>.LeadingInto(
                [Segments.Whole(TorizoBodySegment.GoldenTorizoAwakening)],
                [Segments.Whole(TorizoBodySegment.GoldenTorizoDropping)]),
            [TorizoAnimation.GoldenTorizoSettling] = Awakening(
                TorizoBodySegment.GoldenTorizoSettling, TorizoBodySegment.GoldenTorizoStandingUp, TorizoBodySegment.GoldenTorizoFightStart,
                Walk(TorizoBodySegment.GoldenWalkingLeftLeftLegMoving, TorizoBodySegment.GoldenWalkingLeftRightLegMoving)),
            [TorizoAnimation.GoldenFacingLeftSpewingChozoOrbsRightFootForward] = Spew(TorizoBodySegment.GoldenFacingLeftSpewingChozoOrbsRightFootForward, TorizoBodySegment.GoldenChozoOrbBurst, GoldenSpewBursts, TorizoBodySegment.GoldenFacingLeftSpewingChozoOrbsRightFootForwardEnd),
            [TorizoAnimation.GoldenFacingLeftSpewingChozoOrbsLeftFootForward] = Spew(TorizoBodySegment.GoldenFacingLeftSpewingChozoOrbsLeftFootForward, TorizoBodySegment.GoldenChozoOrbBurst, GoldenSpewBursts, TorizoBodySegment.GoldenFacingLeftSpewingChozoOrbsLeftFootForwardEnd),
            [TorizoAnimation.GoldenFacingLeftSonicBoomsRightFootForward] = SonicBooms(TorizoBodySegment.GoldenFacingLeftSonicBoomsRightFootForwardThrowing, TorizoBodySegment.GoldenFacingLeftSonicBoomsRightFootForwardEnd),
            [TorizoAnimation.GoldenFacingLeftSonicBoomsLeftFootForward] = SonicBooms(TorizoBodySegment.GoldenFacingLeftSonicBoomsLeftFootForwardThrowing, TorizoBodySegment.GoldenFacingLeftSonicBoomsLeftFootForwardEnd),
            [TorizoAnimation.GoldenFacingRightSpewingChozoOrbsLeftFootForward] = Spew(TorizoBodySegment.GoldenFacingRightSpewingChozoOrbsLeftFootForward, TorizoBodySegment.GoldenChozoOrbBurst, GoldenSpewBursts, TorizoBodySegment.GoldenFacingRightSpewingChozoOrbsLeftFootForwardEnd),
            [TorizoAnimation.GoldenFacingRightSpewingChozoOrbsRightFootForward] = Spew(TorizoBodySegment.GoldenFacingRightSpewingChozoOrbsRightFootForward, TorizoBodySegment.GoldenChozoOrbBurst, GoldenSpewBursts, TorizoBodySegment.GoldenFacingRightSpewingChozoOrbsRightFootForwardEnd),
            [TorizoAnimation.GoldenFacingRightSonicBoomsLeftFootForward] = SonicBooms(TorizoBodySegment.GoldenFacingRightSonicBoomsLeftFootForwardThrowing, TorizoBodySegment.GoldenFacingRightSonicBoomsLeftFootForwardEnd),
            [TorizoAnimation.GoldenFacingRightSonicBoomsRightFootForward] = SonicBooms(TorizoBodySegment.GoldenFacingRightSonicBoomsRightFootForwardThrowing, TorizoBodySegment.GoldenFacingRightSonicBoomsRightFootForwardEnd),
            [TorizoAnimation.GoldenFacingLeftLandedBackwardOnLeftFoot] = ThenWalking(TorizoBodySegment.GoldenFacingLeftLandedBackwardOnLeftFoot, TorizoBodySegment.GoldenWalkingLeftRightLegMoving, TorizoBodySegment.GoldenWalkingLeftLeftLegMoving),
            [TorizoAnimation.GoldenFacingLeftLandedBackwardOnRightFoot] = ThenWalking(TorizoBodySegment.GoldenFacingLeftLandedBackwardOnRightFoot, TorizoBodySegment.GoldenWalkingLeftLeftLegMoving, TorizoBodySegment.GoldenWalkingLeftRightLegMoving),
            [TorizoAnimation.GoldenFacingRightLandedBackwardOnRightFoot] = ThenWalking(TorizoBodySegment.GoldenFacingRightLandedBackwardOnRightFoot, TorizoBodySegment.GoldenWalkingRightLeftLegMoving, TorizoBodySegment.GoldenWalkingRightRightLegMoving),
            [TorizoAnimation.GoldenFacingRightLandedBackwardOnLeftFoot] = ThenWalking(TorizoBodySegment.GoldenFacingRightLandedBackwardOnLeftFoot, TorizoBodySegment.GoldenWalkingRightRightLegMoving, TorizoBodySegment.GoldenWalkingRightLeftLegMoving),
            [TorizoAnimation.GoldenFacingLeftCatchingSuperMissileLeftLegForward] = ThenWalking(TorizoBodySegment.GoldenFacingLeftCatchingSuperMissileLeftLegForward, TorizoBodySegment.GoldenWalkingLeftRightLegMoving, TorizoBodySegment.GoldenWalkingLeftLeftLegMoving),
            [TorizoAnimation.GoldenFacingLeftCatchingSuperMissileRightLegForward] = ThenWalking(TorizoBodySegment.GoldenFacingLeftCatchingSuperMissileRightLegForward, TorizoBodySegment.GoldenWalkingLeftLeftLegMoving, TorizoBodySegment.GoldenWalkingLeftRightLegMoving),
            [TorizoAnimation.GoldenFacingRightCatchingSuperMissileRightLegForward] = ThenWalking(TorizoBodySegment.GoldenFacingRightCatchingSuperMissileRightLegForward, TorizoBodySegment.GoldenWalkingRightLeftLegMoving, TorizoBodySegment.GoldenWalkingRightRightLegMoving),
            [TorizoAnimation.GoldenFacingRightCatchingSuperMissileLeftLegForward] = ThenWalking(TorizoBodySegment.GoldenFacingRightCatchingSuperMissileLeftLegForward, TorizoBodySegment.GoldenWalkingRightRightLegMoving, TorizoBodySegment.GoldenWalkingRightLeftLegMoving),
            [TorizoAnimation.GoldenFacingLeftSittingDownAttack] = ThenWalking(TorizoBodySegment.GoldenFacingLeftSittingDownAttack, TorizoBodySegment.GoldenWalkingLeftLeftLegMoving, TorizoBodySegment.GoldenWalkingLeftRightLegMoving),
            [TorizoAnimation.GoldenFacingRightSittingDownAttack] = ThenWalking(TorizoBodySegment.GoldenFacingRightSittingDownAttack, TorizoBodySegment.GoldenWalkingRightRightLegMoving, TorizoBodySegment.GoldenWalkingRightLeftLegMoving),
            [TorizoAnimation.GoldenReleasingEggs] = Animation<TorizoBodySegment>.LeadingInto(
                [
                    Segments.Whole(TorizoBodySegment.GoldenReleasingEggs),
                    Segments.Repeated(TorizoBodySegment.GoldenEggLaying, 6),
                ],
                [Segments.Whole(TorizoBodySegment.GoldenChestHeldOpen)]),
            [TorizoAnimation.GoldenChestClosing] = new Animation<TorizoBodySegment>([Segments.Whole(TorizoBodySegment.GoldenChestClosing)], AnimationEnd.Holds),
            [TorizoAnimation.GoldenEyeBeamAttack] = new Animation<TorizoBodySegment>(
                [
                    Segments.Whole(TorizoBodySegment.GoldenEyeBeamAttack),
                    Segments.Repeated(TorizoBodySegment.GoldenEyeBeamFiring, 4),
                    Segments.Whole(TorizoBodySegment.GoldenEyeBeamPause),
                    Segments.Repeated(TorizoBodySegment.GoldenEyeBeamGlow, 2),
                    Segments.Whole(TorizoBodySegment.GoldenEyeBeamEnd),
                ],
                AnimationEnd.Holds),
            [TorizoAnimation.GoldenDodgeTurningLeft] = ThenWalking(TorizoBodySegment.DodgeTurning, TorizoBodySegment.GoldenWalkingLeftRightLegMoving, TorizoBodySegment.GoldenWalkingLeftLeftLegMoving),
            [TorizoAnimation.GoldenTurningLeft] = ThenWalking(TorizoBodySegment.TurningQuickly, TorizoBodySegment.GoldenWalkingLeftRightLegMoving, TorizoBodySegment.GoldenWalkingLeftLeftLegMoving),
            [TorizoAnimation.GoldenWalkingLeftLeftLegMoving] = Walking(TorizoBodySegment.GoldenWalkingLeftLeftLegMoving, TorizoBodySegment.GoldenWalkingLeftRightLegMoving),
            [TorizoAnimation.GoldenDodgeTurningRight] = ThenWalking(TorizoBodySegment.DodgeTurning, TorizoBodySegment.GoldenWalkingRightLeftLegMoving, TorizoBodySegment.GoldenWalkingRightRightLegMoving),
            [TorizoAnimation.GoldenTurningRight] = ThenWalking(TorizoBodySegment.TurningQuickly, TorizoBodySegment.GoldenWalkingRightLeftLegMoving, TorizoBodySegment.GoldenWalkingRightRightLegMoving),
            [TorizoAnimation.GoldenWalkingRightRightLegMoving] = Walking(TorizoBodySegment.GoldenWalkingRightRightLegMoving, TorizoBodySegment.GoldenWalkingRightLeftLegMoving),
            [TorizoAnimation.FacingLeftWalkingRightLegMoving] = Walking(TorizoBodySegment.FacingLeftWalkingRightLegMoving, TorizoBodySegment.FacingLeftWalkingLeftLegMoving),
            [TorizoAnimation.FacingLeftWalkingLeftLegMoving] = Walking(TorizoBodySegment.FacingLeftWalkingLeftLegMoving, TorizoBodySegment.FacingLeftWalkingRightLegMoving),
            [TorizoAnimation.FacingRightWalkingLeftLegMoving] = Walking(TorizoBodySegment.FacingRightWalkingLeftLegMoving, TorizoBodySegment.FacingRightWalkingRightLegMoving),
            [TorizoAnimation.FacingRightWalkingRightLegMoving] = Walking(TorizoBodySegment.FacingRightWalkingRightLegMoving, TorizoBodySegment.FacingRightWalkingLeftLegMoving),
            [TorizoAnimation.GoldenWalkingLeftRightLegMoving] = Walking(TorizoBodySegment.GoldenWalkingLeftRightLegMoving, TorizoBodySegment.GoldenWalkingLeftLeftLegMoving),
            [TorizoAnimation.GoldenWalkingRightLeftLegMoving] = Walking(TorizoBodySegment.GoldenWalkingRightLeftLegMoving, TorizoBodySegment.GoldenWalkingRightRightLegMoving),
        }.ToFrozenDictionary();

    /// <summary>
    /// Builds an awakening as a five-phase lead and then the given walk phases. The lead runs:
    /// lead, SeatedEyesLightingAgain repeated EyesLightingAgainPlays times, standUp,
    /// StandingColourFade repeated StandingColourFadePlays times, and fightStart. Only lead,
    /// standUp, fightStart and walk differ between callers; the two repeated segments are shared by
    /// the Bomb and Golden Torizo. The walk arrives as a phase list made by Walk, not as an
    /// Animation from Walking, because LeadingInto takes phases. For example, BombTorizoAwakening
    /// continues into FacingLeftWalkingLeftLegMoving, then FacingLeftWalkingRightLegMoving.
    /// </summary>
    private static Animation<TorizoBodySegment> Awakening(
        TorizoBodySegment lead, TorizoBodySegment standUp, TorizoBodySegment fightStart,
        IReadOnlyList<AnimationPhase<TorizoBodySegment>> walk) =>
        Animation<TorizoBodySegment>.LeadingInto(
            [
                Segments.Whole(lead), Segments.Repeated(TorizoBodySegment.SeatedEyesLightingAgain, EyesLightingAgainPlays),
                Segments.Whole(standUp), Segments.Repeated(TorizoBodySegment.StandingColourFade, StandingColourFadePlays), Segments.Whole(fightStart),
            ],
            walk);

    /// <summary>
    /// Returns a two-phase array: the whole of first, then the whole of second. The argument order
    /// decides which leg moves first, and callers swap it to carry on a stride. TurningLeft passes
    /// FacingLeftWalkingRightLegMoving first, while FacingLeftLanding passes
    /// FacingLeftWalkingLeftLegMoving first. The collection expression creates a new array on each
    /// call, so no two animations hold the same phase array instance.
    /// </summary>
    private static AnimationPhase<TorizoBodySegment>[] Walk(
        TorizoBodySegment first, TorizoBodySegment second) =>
        [Segments.Whole(first), Segments.Whole(second)];

    /// <summary>
    /// Wraps the two-leg pair from Walk in Animation.Looping, which gives the walks that loop.
    /// Every walking key appears twice in the table, once for each leg, with the same two segments
    /// in opposite order. FacingLeftWalkingRightLegMoving starts with the right-leg segment and
    /// then the left, and FacingLeftWalkingLeftLegMoving starts the other way round. That way,
    /// playback entered through either key begins on the leg named in that key.
    /// </summary>
    private static Animation<TorizoBodySegment> Walking(
        TorizoBodySegment first, TorizoBodySegment second) =>
        Animation<TorizoBodySegment>.Looping(Walk(first, second));

    /// <summary>
    /// Plays one whole lead segment, then leads into the two-leg walk from Walk. Turns, landings,
    /// the Golden landed-backward, super-missile-catching and sitting-down attacks, and the Golden
    /// dodge turns all use this shape. The lead segment can be shared across facings: TurningLeft
    /// and TurningRight both lead with Turning, and only the walk pair sets the direction. In the
    /// same way, TurningQuickly serves the faceless and Golden turns, so editing one of these lead
    /// segments changes both directions.
    /// </summary>
    private static Animation<TorizoBodySegment> ThenWalking(
        TorizoBodySegment lead, TorizoBodySegment first, TorizoBodySegment second) =>
        Animation<TorizoBodySegment>.LeadingInto([Segments.Whole(lead)], Walk(first, second));

    /// <summary>
    /// Builds three phase entries and sets AnimationEnd.Holds: the whole lead, the burst repeated
    /// plays times, and the whole end. Across callers the burst segment is shared,
    /// BombChozoOrbBurst for all four non-Golden spews and GoldenChozoOrbBurst for all four Golden
    /// ones. Only lead and end change with facing and foot. For example, with BombSpewBursts at 3,
    /// the spew plays lead, three bursts, then the end segment.
    /// </summary>
    private static Animation<TorizoBodySegment> Spew(
        TorizoBodySegment lead, TorizoBodySegment burst, int plays, TorizoBodySegment end) =>
        new(
            [Segments.Whole(lead), Segments.Repeated(burst, plays), Segments.Whole(end)],
            AnimationEnd.Holds);

    /// <summary>
    /// Every sonic-boom animation opens with the same StandingToThrowSonicBooms segment, whatever
    /// Torizo, facing or foot it is for; there are eight callers in the table. After that segment
    /// comes the throwing segment, repeated a literal 4 times through Segments.Repeated, and then
    /// the end segment, with AnimationEnd.Holds. Changing the 4 here therefore changes the throw
    /// count for both Torizos at once. Changing StandingToThrowSonicBooms alters the opening of all
    /// eight animations.
    /// </summary>
    private static Animation<TorizoBodySegment> SonicBooms(
        TorizoBodySegment throwing, TorizoBodySegment end) =>
        new(
            [
                Segments.Whole(TorizoBodySegment.StandingToThrowSonicBooms),
                Segments.Repeated(throwing, 4),
                Segments.Whole(end),
            ],
            AnimationEnd.Holds);

    /// <summary>
    /// Plays the whole lead segment, then leads into the whole rising segment. Each facing has one
    /// rising segment for its forward jump and both of its backward jumps: FacingLeftRising is used
    /// by three jumps and FacingRightRising by three. No Golden-named entry in the table uses Jump.
    /// Jump builds the same thing Fall does, but the two are separate methods, so changing one
    /// leaves the other as it is.
    /// </summary>
    private static Animation<TorizoBodySegment> Jump(
        TorizoBodySegment lead, TorizoBodySegment rising) =>
        Animation<TorizoBodySegment>.LeadingInto([Segments.Whole(lead)], [Segments.Whole(rising)]);

    /// <summary>
    /// Plays the whole start segment, then leads into the whole pose segment, in the same way Jump
    /// handles its two segments. One falling pose per facing serves the forward fall and both
    /// backward falls: FacingLeftFallingPose for three falls and FacingRightFallingPose for three.
    /// The landings that follow each fall are separate table entries built by ThenWalking. Each
    /// landing picks the walk order for the foot it lands on.
    /// </summary>
    private static Animation<TorizoBodySegment> Fall(
        TorizoBodySegment start, TorizoBodySegment pose) =>
        Animation<TorizoBodySegment>.LeadingInto([Segments.Whole(start)], [Segments.Whole(pose)]);

    /// <summary>The stretch an animation begins with, at the start.</summary>
    internal static Animation<TorizoBodySegment> StartingWith(TorizoAnimation animation) =>
        StartingAt[animation];

    /// <summary>Plays an animation from the start.</summary>
    internal static AnimationPlayback<TorizoBodySegment> Start(TorizoAnimation animation) =>
        new(StartingWith(animation), AnimationPlace.StartOfAnimation);

    /// <summary>Continues into one of the Torizo's animations from its start.</summary>
    internal static AnimationContinuation<TorizoBodySegment> ContinueWith(TorizoAnimation animation) =>
        new(StartingWith(animation), AnimationPlace.StartOfAnimation);

    /// <summary>Continues where a playback stands in its animation.</summary>
    internal static AnimationContinuation<TorizoBodySegment> ContinueAt(AnimationPlayback<TorizoBodySegment> playback) =>
        new(Ensure.NotNull(playback.Animation, "playback.Animation"), playback.Place);
}
