/*
 * Builds the beat lists and playback rules for the ending reward cinematic as two sets, one keyed
 * by gesture cues and one by jump cues. The gesture set splits the figure into layers (hair with
 * legs; body, arm, helmet and head) that play side by side. Several layers take their lengths from
 * UpdatesOf over another sequence, so they stay aligned with it. Each gesture layer that leads
 * into the jump ends on a StartJump cue. The jump set's cues (Launch, flight starts, Shoot) mark
 * the points where other code reacts during the jump and landing.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.Ending;

internal static partial class EndingRewardAnimations
{
    /// <summary>
    /// Used in three places: the arm's opening Hide, the idle body beat in GestureBody, and the
    /// long SuitedArmFistTurned beat. Changing it moves all three at once, and GestureBody's second
    /// beat shrinks or grows to keep the total at ArmGestureUpdates.
    /// </summary>
    private const int ArmHiddenUpdates = 64;

    /// <summary>
    /// Upper-body frames of the hair being untied and let fall. The listed lengths add up to 195
    /// updates. HairRelease splices these frames in before its standing beat. HairReleaseLegs uses
    /// UpdatesOf over this list, so the lower-body pose spans this stretch. Being an
    /// expression-bodied property, it builds a new array on every read.
    /// </summary>
    private static IHidingAnimationBeat<CinematicSpritePose, EndingRewardGestureCue>[] HairLoosening => [
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitlessIdleUpper, 90),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitlessPonytailTied, 8),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitlessHandsToPonytail, 10),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitlessUntyingPonytail, 10),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitlessPonytailUntied, 32),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitlessHairFallingLoose, 10),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitlessHairSwinging, 9),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitlessHairSweptBack, 16),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitlessHairFlowing, 10),
    ];

    /// <summary>
    /// Total length of the arm gesture, used as the shared duration of the body, helmet and head
    /// layers. Summing the listed ArmGesture lengths gives 64+8+8+5+4+3+32+8+64+5+5+5+5+112 = 328.
    /// </summary>
    private static int ArmGestureUpdates => AnimationBeats<CinematicSpritePose, EndingRewardGestureCue>.UpdatesOf(ArmGesture);

    /// <summary>
    /// The arm layer stays hidden for ArmHiddenUpdates while GestureBody shows its idle body. It
    /// then swings up, draws the fist in to the chest, turns it, and plays the frames back out in
    /// reverse before a long final hold. Each beat's length feeds ArmGestureUpdates. Reordering or
    /// retiming beats here therefore also retimes the body, helmet and head layers.
    /// </summary>
    private static IHidingAnimationBeat<CinematicSpritePose, EndingRewardGestureCue>[] ArmGesture => [
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Hide(ArmHiddenUpdates),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmLowered, 8),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmSwingingUp, 8),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmFistForward, 5),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmFistRaised, 4),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmFistDrawingIn, 3),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmFistAtChest, 32),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmFistTurning, 8),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmFistTurned, ArmHiddenUpdates),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmFistAtChest, 5),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmFistDrawingIn, 5),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmFistRaised, 5),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmFistForward, 5),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.SuitedArmSwingingUp, 112),
    ];

    /// <summary>
    /// Opening of the head layer: a long resting frame followed by two short smile frames, listed
    /// as 128+5+5 = 138 updates. GestureHead subtracts this list's UpdatesOf from ArmGestureUpdates
    /// to size the final smiling beat. With the listed lengths that is 328 − 138 = 190.
    /// </summary>
    private static IHidingAnimationBeat<CinematicSpritePose, EndingRewardGestureCue>[] HeadStartingToSmile => [
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.HelmetlessHeadResting, 128),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.HelmetlessHeadSmileStarting, 5),
        CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(CinematicSpritePose.HelmetlessHeadSmileWidening, 5),
    ];

    /// <summary>
    /// Gesture animations, keyed by EndingRewardAnimation. The first dictionary holds each key's
    /// beats, and the lambda turns each key into an Animation through plays.Through with
    /// AnimationEnd.Stops, so none of these loop or hold. GestureBody's two beats total
    /// ArmHiddenUpdates plus the remainder, which equals ArmGestureUpdates. GestureHelmet is one
    /// pose for that same length. This keeps the body, helmet and head layers the length of the arm
    /// layer. HairRelease and GestureArm are the two lists that end by raising StartJump. Every key
    /// in the beat dictionary also needs an entry in the lambda's dictionary.
    /// </summary>
    internal static CinematicAnimations<
        EndingRewardAnimation,
        CinematicSpritePose,
        EndingRewardGestureCue
    > Gesture { get; } = new(
        new Dictionary<
            EndingRewardAnimation,
            IHidingAnimationBeat<CinematicSpritePose, EndingRewardGestureCue>[]
        >
        {
            [EndingRewardAnimation.HairRelease] = [
                .. HairLoosening,
                CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(
                    CinematicSpritePose.SuitlessStanding,
                    48
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Raise(
                    EndingRewardGestureCue.StartJump
                ),
            ],
            [
                EndingRewardAnimation.HairReleaseLegs
            ] = [
                CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(
                    CinematicSpritePose.SuitlessLower,
                    AnimationBeats<CinematicSpritePose, EndingRewardGestureCue>.UpdatesOf(
                        HairLoosening
                    )
                ),
            ],
            [
                EndingRewardAnimation.GestureBody
            ] = [
                CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(
                    CinematicSpritePose.SuitedIdleBody,
                    ArmHiddenUpdates
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(
                    CinematicSpritePose.SuitedHeadlessBody,
                    ArmGestureUpdates - ArmHiddenUpdates
                ),
            ],
            [
                EndingRewardAnimation.GestureArm
            ] = [
                .. ArmGesture,
                CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Raise(
                    EndingRewardGestureCue.StartJump
                ),
            ],
            [
                EndingRewardAnimation.GestureHelmet
            ] = [
                CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(
                    CinematicSpritePose.SuitedHelmetHead,
                    ArmGestureUpdates
                ),
            ],
            [
                EndingRewardAnimation.GestureHead
            ] = [
                .. HeadStartingToSmile,
                CinematicBeats<CinematicSpritePose, EndingRewardGestureCue>.Show(
                    CinematicSpritePose.HelmetlessHeadSmiling,
                    ArmGestureUpdates
                        - AnimationBeats<
                            CinematicSpritePose,
                            EndingRewardGestureCue
                        >.UpdatesOf(HeadStartingToSmile)
                ),
            ],
        },
        plays =>
            new Dictionary<EndingRewardAnimation, Animation<EndingRewardAnimation>>
            {
                [EndingRewardAnimation.HairRelease] = plays.Through(
                    EndingRewardAnimation.HairRelease,
                    AnimationEnd.Stops
                ),
                [EndingRewardAnimation.HairReleaseLegs] = plays.Through(
                    EndingRewardAnimation.HairReleaseLegs,
                    AnimationEnd.Stops
                ),
                [EndingRewardAnimation.GestureBody] = plays.Through(
                    EndingRewardAnimation.GestureBody,
                    AnimationEnd.Stops
                ),
                [EndingRewardAnimation.GestureArm] = plays.Through(
                    EndingRewardAnimation.GestureArm,
                    AnimationEnd.Stops
                ),
                [EndingRewardAnimation.GestureHelmet] = plays.Through(
                    EndingRewardAnimation.GestureHelmet,
                    AnimationEnd.Stops
                ),
                [EndingRewardAnimation.GestureHead] = plays.Through(
                    EndingRewardAnimation.GestureHead,
                    AnimationEnd.Stops
                ),
            }
    );

    /// <summary>
    /// Jump and landing animations, keyed the same way but raising EndingRewardJumpCue values.
    /// SuitlessJump and SuitedJump show their preparation pose for 10 updates. They then raise
    /// Launch and StartBodyFlight back to back before ending on a Hold pose, which has no length.
    /// SuitedJump also raises PrepareHead at its start and LaunchHead after its preparation pose.
    /// HelmetJump and HeadJump raise StartHeadFlight after a 10-update pose. The four jump keys are
    /// built with AnimationEnd.Holds and Falling with plays.Still, so each stays on its last pose.
    /// Landing uses AnimationEnd.Stops: Shoot is raised after 10+16+48 = 74 updates, followed by
    /// 128 more updates of shooting, 202 in total.
    /// </summary>
    internal static CinematicAnimations<
        EndingRewardAnimation,
        CinematicSpritePose,
        EndingRewardJumpCue
    > Jump { get; } = new(
        new Dictionary<
            EndingRewardAnimation,
            IHidingAnimationBeat<CinematicSpritePose, EndingRewardJumpCue>[]
        >
        {
            [EndingRewardAnimation.SuitlessJump] = [
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Show(
                    CinematicSpritePose.SuitlessStanding,
                    48
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Show(
                    CinematicSpritePose.SuitlessPrepareJump,
                    10
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Raise(
                    EndingRewardJumpCue.Launch
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Raise(
                    EndingRewardJumpCue.StartBodyFlight
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Hold(
                    CinematicSpritePose.SuitlessJumping
                ),
            ],
            [EndingRewardAnimation.SuitedJump] = [
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Raise(
                    EndingRewardJumpCue.PrepareHead
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Show(
                    CinematicSpritePose.SuitedPrepareJump,
                    10
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Raise(
                    EndingRewardJumpCue.LaunchHead
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Raise(
                    EndingRewardJumpCue.Launch
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Raise(
                    EndingRewardJumpCue.StartBodyFlight
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Hold(
                    CinematicSpritePose.SuitedJumping
                ),
            ],
            [EndingRewardAnimation.HelmetJump] = [
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Show(
                    CinematicSpritePose.SuitedHelmetJumpLevel,
                    10
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Raise(
                    EndingRewardJumpCue.StartHeadFlight
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Hold(
                    CinematicSpritePose.SuitedHelmetJumpTilted
                ),
            ],
            [EndingRewardAnimation.HeadJump] = [
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Show(
                    CinematicSpritePose.HelmetlessJumpHead,
                    10
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Raise(
                    EndingRewardJumpCue.StartHeadFlight
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Hold(
                    CinematicSpritePose.HelmetlessJumpHead
                ),
            ],
            [
                EndingRewardAnimation.Falling
            ] = [
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Hold(
                    CinematicSpritePose.SamusFalling
                ),
            ],
            [EndingRewardAnimation.Landing] = [
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Show(
                    CinematicSpritePose.SamusLanding,
                    10
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Show(
                    CinematicSpritePose.SamusLanded,
                    16
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Show(
                    CinematicSpritePose.SamusShooting,
                    48
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Raise(
                    EndingRewardJumpCue.Shoot
                ),
                CinematicBeats<CinematicSpritePose, EndingRewardJumpCue>.Show(
                    CinematicSpritePose.SamusShooting,
                    128
                ),
            ],
        },
        plays =>
            new Dictionary<EndingRewardAnimation, Animation<EndingRewardAnimation>>
            {
                [EndingRewardAnimation.SuitlessJump] = plays.Through(
                    EndingRewardAnimation.SuitlessJump,
                    AnimationEnd.Holds
                ),
                [EndingRewardAnimation.SuitedJump] = plays.Through(
                    EndingRewardAnimation.SuitedJump,
                    AnimationEnd.Holds
                ),
                [EndingRewardAnimation.HelmetJump] = plays.Through(
                    EndingRewardAnimation.HelmetJump,
                    AnimationEnd.Holds
                ),
                [EndingRewardAnimation.HeadJump] = plays.Through(
                    EndingRewardAnimation.HeadJump,
                    AnimationEnd.Holds
                ),
                [EndingRewardAnimation.Falling] = plays.Still(EndingRewardAnimation.Falling),
                [EndingRewardAnimation.Landing] = plays.Through(
                    EndingRewardAnimation.Landing,
                    AnimationEnd.Stops
                ),
            }
    );
}
