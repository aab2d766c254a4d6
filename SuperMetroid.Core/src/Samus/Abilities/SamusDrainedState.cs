/*
 * Runs the drained sequence by tracking a movement phase, a get-up check and a rainbow suit glow.
 * The SetupForRainbowBeam methods lock Samus's controls in the knockback pose and move to
 * RainbowBeamLocked. LetFall then moves to WaitingForFallingCue, StartFalling to Falling, and
 * TryStepFalling to OnFloor on collision. PutStanding, CrouchDrained, Release and CompleteRelease
 * then move to Standing, Crouching, Releasing and Inactive. EnableRainbow, HoldRainbowGlowLonger
 * and DisableRainbowAndStartStandingAnimation shape the glow that UpdateColouring paints each
 * call. LetFall also shares _colouringStage with those methods.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Carries Samus through an extremely low health sequence. Movement, collision, and glow timing all belong to this
/// focused state instead of the complete Samus actor.
/// </summary>
public sealed partial class SamusDrainedState : IStateGraphNode
{
    /// <summary>
    /// Ending makes the next UpdateColouring restore the normal suit shade once and switch back to
    /// Showing.
    /// </summary>
    private SpecialColouringStage _colouringStage;
    /// <summary>
    /// Null means no rainbow is running, so UpdateColouring paints nothing after any pending
    /// restoration.
    /// </summary>
    private RainbowGlowHold? rainbowHold;
    /// <summary>
    /// This is the shade painted on the current update. It is replaced only when Rainbow begins a
    /// new frame.
    /// </summary>
    private PictureShade rainbowShade;

    public DrainedSamusPhase Phase { get; private set; }
    internal bool HoldsRainbowBeamKnockback(SamusPoseId pose)
    {
        return Phase == DrainedSamusPhase.RainbowBeamLocked
            && pose == SamusDrainedAnimationDefinitions.RainbowBeamKnockbackPose;
    }
    internal AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> Rainbow { get; } = SamusGlowPlay.Starting(SamusGlowSegment.Of(SamusGlow.HyperBeamRainbow));
    public HyperBeamColourEffectState HyperBeamColourEffect { get; private set; }
    public DrainedGetUpCheck GetUpCheck { get; internal set; }

    internal void RelinquishMovement() => Phase = DrainedSamusPhase.Inactive;
    internal void RelinquishGetUp() => GetUpCheck = DrainedGetUpCheck.Inactive;

    public void SetupForRainbowBeamAbleToStand(SamusState samus)
    {
        GetUpCheck = DrainedGetUpCheck.AbleToStand;
        SetupForRainbowBeam(samus);
    }

    public void SetupForRainbowBeamUnableToStand(SamusState samus)
    {
        GetUpCheck = DrainedGetUpCheck.UnableToStand;
        SetupForRainbowBeam(samus);
    }

    /// <summary>
    /// Returns true only when Up is newly pressed and one of two windows matches. In the able case
    /// the pose must be the left-facing drained crouch and the animation must have reached Held 0.
    /// The frame then jumps to HeldReturn 3 and the check clears, so later presses do nothing. In
    /// the unable case the frame jumps to StandUp 4, but the check stays set. Each press while the
    /// animation is between Held 0 and HeldReturn 1 therefore repeats that jump.
    /// </summary>
    public bool RunGetUpCheck(SamusState samus, GameplayAction newlyPressedInput)
    {
        Ensure.NotNull(samus);

        if (!GameplayActions.HasAny(newlyPressedInput, GameplayAction.Up))
        {
            return false;
        }

        if (GetUpCheck == DrainedGetUpCheck.AbleToStand
            && samus.Pose == SamusPoseId.DrainedCrouchingLeftPose
            && samus.AnimationHasReached(SamusDrainedAnimationDefinitions.AbleToStandFirstFrame))
        {
            SamusPresentation.SetAnimationFrameFromMovementOwner(samus, SamusDrainedAnimationDefinitions.AbleToStandFrame, SamusDrainedAnimationDefinitions.SetFrameTimer);
            GetUpCheck = DrainedGetUpCheck.Inactive;
            return true;
        }

        if (GetUpCheck == DrainedGetUpCheck.UnableToStand
            && samus.AnimationHasReached(SamusDrainedAnimationDefinitions.UnableToStandFirstFrame)
            && !samus.AnimationHasPassed(SamusDrainedAnimationDefinitions.UnableToStandLastFrame))
        {
            SamusPresentation.SetAnimationFrameFromMovementOwner(samus, SamusDrainedAnimationDefinitions.UnableToStandFrame, SamusDrainedAnimationDefinitions.SetFrameTimer);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Sets the frame first and then cancels any pending pose transition.
    /// </summary>
    public static void FreezeForHyperBeamAcquisition(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        SamusPresentation.SetAnimationFrameFromMovementOwner(samus, SamusDrainedAnimationDefinitions.HyperBeamAcquisitionFrame, SamusDrainedAnimationDefinitions.SetFrameTimer);
        samus.PoseTransitionCancellation.Cancel();
    }

    /// <summary>
    /// Restarts the glow player on the hyper beam rainbow and stores its first shade for
    /// UpdateColouring to paint. The first frame is held for the starting hold's update count.
    /// </summary>
    public void EnableRainbow(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        rainbowHold = RainbowGlowHold.Starting;
        rainbowShade = SamusGlowPlay.RestartShowing(Rainbow,
            SamusGlowSegment.Of(SamusGlow.HyperBeamRainbow), RainbowGlowHold.Starting.Updates);
        _colouringStage = SpecialColouringStage.Showing;
    }

    /// <summary>
    /// Has no effect before EnableRainbow or after the rainbow is disabled, because the hold is
    /// then null.
    /// </summary>
    public void HoldRainbowGlowLonger(int longestHold)
    {
        if (rainbowHold.HasValue)
        {
            var current = rainbowHold.GetValueOrDefault();
            rainbowHold = current.Lengthened(longestHold);
        }
    }

    /// <summary>
    /// Clearing the hold stops rainbow painting. The Ending stage makes the next UpdateColouring
    /// put the normal suit shade back.
    /// </summary>
    public void DisableRainbowAndStartStandingAnimation(SamusState samus)
    {
        Ensure.NotNull(samus);

        rainbowHold = null;
        SamusGlowPlay.Restart(Rainbow, SamusGlowSegment.Of(SamusGlow.HyperBeamRainbow));
        _colouringStage = SpecialColouringStage.Ending;
        SamusPresentation.SetAnimationFrameFromMovementOwner(
            samus,
            SamusDrainedAnimationDefinitions.RainbowStopFrame,
            SamusDrainedAnimationDefinitions.SetFrameTimer);
    }

    /// <summary>
    /// Returns true whenever it wrote colours. Ending is checked before the hold, so the suit shade
    /// is restored even after the hold was cleared. Otherwise the stored shade is painted first,
    /// and only then does the player advance. A frame change takes effect on the following call and
    /// is held for the current hold's update count.
    /// </summary>
    public bool UpdateColouring(SamusColours colours, SamusEquipmentFlags equippedItems)
    {
        Ensure.NotNull(colours);
        if (_colouringStage == SpecialColouringStage.Ending)
        {
            SamusSuitShade.Show(colours, equippedItems);
            _colouringStage = SpecialColouringStage.Showing;
            return true;
        }

        if (!rainbowHold.HasValue)
        {
            return false;
        }

        var currentRainbowHold = rainbowHold.GetValueOrDefault();
        colours.ShowSuit(rainbowShade);
        // When no new frame starts, StepToNewFrame's result is not a PictureShade and the previous
        // shade stays.
        if (Rainbow.StepToNewFrame() is PictureShade frameToNext)
        {
            rainbowShade = frameToNext;
            Rainbow.HoldShownFrameFor(currentRainbowHold.Updates);
        }

        return true;
    }

    /// <summary>
    /// The crouching pose is chosen by facing. The old Y radius is read before ChangePose and
    /// RefreshCollisionRadii alter it. For example, with an old radius of 21 and a new pose radius
    /// of 16, the whole Y grows by 5.
    /// </summary>
    public void LetFall(SamusState samus)
    {
        Ensure.NotNull(samus);

        var pose = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left)
            ? SamusPoseId.DrainedCrouchingLeftPose
            : SamusPoseId.DrainedCrouchingRightPose;
        int oldYRadius = samus.Kinematics.Radius.Y;
        samus.Position = samus
            .Position
            .WithWholeY(
                samus.Position.Y.Whole - (SamusPoseMetadata.ReadPoseYRadius(pose) - oldYRadius));
        samus.ChangePose(
            pose,
            SamusDrainedAnimationDefinitions.FallInitialFrame);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        ClearBaseAndVerticalSpeed(samus);
        // Stopping first and then turning downward leaves a zero speed whose direction points
        // down.
        samus.Kinematics.VerticalVelocity = samus.Kinematics.VerticalVelocity.TurnedDownward();
        _colouringStage = SpecialColouringStage.Ending;
        // Falling does not begin here; StartFalling must move the phase to Falling before
        // TryStepFalling does anything.
        Phase = DrainedSamusPhase.WaitingForFallingCue;
        samus.CommitPoseHistory();
    }

    internal void StartFalling(SamusState samus)
    {
        Ensure.NotNull(samus);
        SamusMovementHandOver.ToDrained(samus);
        Phase = DrainedSamusPhase.Falling;
    }

    /// <summary>
    /// Returns false with a default result outside the Falling phase. The velocity is captured
    /// after the vertical step but before a collision stops it, so the result carries the speed at
    /// impact. Any collision moves the phase to OnFloor, but the result's first flag is true only
    /// if Samus was also moving down.
    /// </summary>
    internal bool TryStepFalling(SamusTerrain terrain, SamusState samus,
        int frameCounter, out DrainedSamusMovementResult result)
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(samus);

        if (Phase != DrainedSamusPhase.Falling)
        {
            result = default;
            return false;
        }
        var moveV = SamusAerialMovement.StepVerticalWithSpeedCalculations(terrain, samus,
            frameCounter, out _, out var isMovingDown, SamusCeilingResponse.Immediate);
        var vel = samus.Kinematics.VerticalVelocity;

        if (moveV.Collided)
        {
            SamusPresentation.SetAnimationFrameFromMovementOwner(samus, 
                SamusDrainedAnimationDefinitions.LandingFrame,
                SamusDrainedAnimationDefinitions.LandingTimer);
            samus.Kinematics.VerticalVelocity = samus.Kinematics.VerticalVelocity.Stopped();
            Phase = DrainedSamusPhase.OnFloor;
        }
        result = new DrainedSamusMovementResult(isMovingDown && moveV.Collided, vel);
        return true;
    }

    // When a floor is detected under Samus, she is put into a standup pose.
    public void PutStanding(SamusState samus)
    {
        Ensure.NotNull(samus);

        var standingPose = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left)
            ? SamusPoseId.FacingLeftNormalPose
            : SamusPoseId.FacingRightNormalPose;
        SamusPresentation.SetPoseAndAnimationForScriptedSequence(
            samus,
            standingPose,
            SamusAnimationDelays.AnimationForPose(standingPose).Start,
            SamusDrainedAnimationDefinitions.PutStandingTimer);
        Phase = DrainedSamusPhase.Standing;
        samus.CommitPoseHistory();
    }

    // Puts Samus back into the drained crouching pose.
    public void CrouchDrained(SamusState samus)
    {
        Ensure.NotNull(samus);
        bool facingLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);
        var crouchPose = facingLeft
            ? SamusPoseId.DrainedCrouchingLeftPose
            : SamusPoseId.DrainedCrouchingRightPose;

        SamusPresentation.SetPoseAndAnimationForScriptedSequence(
            samus,
            crouchPose,
            SamusDrainedAnimationDefinitions.PutCrouchingFrame,
            SamusDrainedAnimationDefinitions.PutCrouchingTimer);
        Phase = DrainedSamusPhase.Crouching;
        samus.CommitPoseHistory();
    }

    // Samus releases drained crouching
    public void Release(SamusState samus)
    {
        Ensure.NotNull(samus);
        // A frame is forced only for drained crouch or drained standing poses. In every case the
        // radii, speeds and phase are still updated.
        if (SamusPoseTraits.IsIn(samus.Pose, SamusPoseFamily.DrainedCrouch))
        {
            SamusPresentation.SetAnimationFrameFromMovementOwner(samus, 
                SamusDrainedAnimationDefinitions.ReleaseCrouchingFrame,
                SamusDrainedAnimationDefinitions.SetFrameTimer);
        }
        else if (SamusPoseTraits.IsIn(samus.Pose, SamusPoseFamily.DrainedStanding))
        {
            SamusPresentation.SetAnimationFrameFromMovementOwner(samus,
                SamusDrainedAnimationDefinitions.ReleaseStandingFrame,
                SamusDrainedAnimationDefinitions.SetFrameTimer);
        }
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        ClearBaseAndVerticalSpeed(samus);
        samus.Kinematics.VerticalVelocity = samus.Kinematics.VerticalVelocity.TurnedDownward();
        Phase = DrainedSamusPhase.Releasing;
        samus.CommitPoseHistory();
    }

    public void EnableHyperBeam(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        // Replaces the equipped beams with exactly these three flags and drops any others.
        samus.EquippedBeams =
            SamusBeamFlags.Wave | SamusBeamFlags.Plasma | SamusBeamFlags.Charge;
        samus.EnableHyperBeam();
        // Starts a fresh colour effect and cancels the charge sound after hyper beam is enabled.
        HyperBeamColourEffect = new();
        samus.ChargingSound.Cancel();
    }

    internal void CompleteRelease()
        => Phase = DrainedSamusPhase.Inactive;

    internal void SetupForRainbowBeam(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        // The pose changes and the radii are refreshed before the pose history is committed, so
        // the history records the knockback pose with matching collision size.
        samus.ChangePose(SamusDrainedAnimationDefinitions.RainbowBeamKnockbackPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        samus.CommitPoseHistory();
        samus.Control.LockForRainbowBeam();
        Phase = DrainedSamusPhase.RainbowBeamLocked;
    }
        
    
    /// <summary>Clears Samus' base horizontal speed and stops her vertical movement.</summary>
    private static void ClearBaseAndVerticalSpeed(SamusState samus)
    {
        samus.HorizontalSpeed.BaseSpeed = default(UnsignedSixteenSixteen);
        samus.Kinematics.VerticalVelocity = samus.Kinematics.VerticalVelocity.Stopped();
    }
}
