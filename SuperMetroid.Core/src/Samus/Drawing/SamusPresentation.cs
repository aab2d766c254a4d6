/*
 * Runs Samus's animation timing and draws her body and afterimage echoes. The static methods act
 * on a SamusState. StartAnimation and the scripted or movement setters install a frame and a
 * countdown. Animate decrements that countdown each tick; once it reaches zero or below, it
 * advances the frame and lets HandleAnimationDelay either start the next delay or run the frame's
 * cue through the CueRuns case table. The instance methods draw through the artwork binding given
 * to the constructor. DrawBody records DrawnFrame and DrawOrigin, and the echo drawers reuse
 * DrawnFrame, so echoes show the last body picture actually drawn.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Drawing;

internal sealed partial class SamusPresentation : IStateGraphNode {
    /// <summary>
    /// Supplies the shown-frame lookup, body artwork and sprite sheets that every draw path reads;
    /// the constructor rejects null.
    /// </summary>
    readonly SamusArtworkBinding _artwork;

    public SamusParticles Particles { get; } = new();
    /// <summary>
    /// Set only by DrawBody and read by the echo drawers; it stays null until the first body draw,
    /// and it keeps its old value on frames where Draw returns early for flicker.
    /// </summary>
    internal SamusBodyFrame? DrawnFrame { get; set; }
    /// <summary>
    /// Screen-space origin of the last body draw, already shifted up by the artwork's origin rise
    /// and made relative to the camera.
    /// </summary>
    internal Offset16<ScreenPixels> DrawOrigin { get; set; }

    internal SamusPresentation(SamusArtworkBinding artwork) {
        _artwork = Ensure.NotNull(artwork);
    }

    public SamusPresentationMode Mode { get; internal set; }

    /// <summary>
    /// Only switches the mode; no animation or drawing state is touched here.
    /// </summary>
    internal void PresentInCinematic() { Mode = SamusPresentationMode.Cinematic; }

    public InstalledSamusBodyArtwork Artwork => _artwork.Body;

    public InstalledSpriteSheets Sheets => _artwork.Sheets;

    /// <summary>
    /// Restarts from the state's AnimationRestart frame, so the frame, extra delay and timer all go
    /// through StartAnimation's setup.
    /// </summary>
    public static void InitializeAnimation(SamusState samus) {
        Ensure.NotNull(samus);
        StartAnimation(samus, samus.AnimationRestart);
    }

    // The one animation-start setup: install the frame, start the timer with the extra delay, and forget the cued pose.
    internal static void StartAnimation(SamusState samus, SamusAnimationDelayFrame initialFrame) {
        // The extra delay must be read before the timer is built, because the timer is the extra
        // delay plus the frame's own ticks.
        samus.AnimationFrame = initialFrame.Frame;
        samus.ExtraAnimationDelay = samus.LiquidPhysics.DeterminePoseChangeExtraAnimationDelay(samus);
        // Example: an extra delay of 2 and a frame delay of 3 start the countdown at 5.
        samus.AnimationFrameTimer = WrappingCountdown.Start(samus.ExtraAnimationDelay).AddFrames(initialFrame.Delay.Ticks);
        samus.CuePose.Forget();
    }

    // Scripted pose-and-animation installation: sets pose, frame and timer without `InitializeAnimation`.
    internal static void SetPoseAndAnimationForScriptedSequence(SamusState samus, SamusPoseId pose, SamusAnimationPlace frame, int timer) {
        // Converts the animation place into a concrete frame for the new pose, using the state's
        // frames-beyond-animation count, before the pose change.
        SetPoseAndAnimationForScriptedSequence(samus, pose, SamusAnimationDelays.Land(pose, frame, samus.FramesBeyondAnimation), timer);
    }

    internal static void SetPoseAndAnimationForScriptedSequence(SamusState samus, SamusPoseId pose, SamusAnimationFrame frame, int timer) {
        samus.ChangePoseWithoutSetup(pose, frame, timer);
    }

    // Grapple-specific 15-tick timer reset; deliberately not `InitializeAnimation`.
    public static void ShowGrappleSwingPicture(SamusState samus, GrappleSwingPicture picture) {
        // Neither the extra liquid delay nor the cued pose is touched here, unlike StartAnimation.
        samus.AnimationFrame = picture.AnimationFrame;
        samus.AnimationFrameTimer = WrappingCountdown.Start(15);
    }

    public static void Animate(SamusState samus, SamusAnimationStep step) {
        // Liquid physics prepares the frame first, so the checks and countdown below see its
        // adjustments.
        samus.LiquidPhysics.PrepareAnimationFrame(samus, step.Ground, step.Random, step.FrameCounter, step.BossPresent);
        // While a neutral jump is still rising on the rise animation, a timer about to expire is
        // pushed back to 4. This holds the rise frame until the jump starts falling.
        if (SamusPoseTraits.IsIn(samus.Pose, SamusPoseFamily.NeutralJump)) {
            if (!samus.Kinematics.VerticalVelocity.IsFalling && samus.AnimationIsOn(SamusAnimationFrames.NeutralJumpRise)) {
                if (samus.AnimationFrameTimer.IsAt(1)) {
                    samus.AnimationFrameTimer = WrappingCountdown.Start(4);
                }
            }
        }

        // Example: a timer of 3 becomes 2 and the method returns; a timer of 1 becomes 0 and the
        // frame advances.
        samus.AnimationFrameTimer = samus.AnimationFrameTimer.Decrement().Remaining;

        if (!samus.AnimationFrameTimer.IsZero && !samus.AnimationFrameTimer.IsNegative) {
            return;
        }

        samus.AdvanceAnimationFrame();
        // The step read after advancing decides what follows: a plain delay restarts the timer,
        // and a cue may change the frame or name a pose.
        HandleAnimationDelay(samus, step.ControllerInput, step.ProspectiveInputPose, step.DemoPoseInput);
    }

    internal static void AnimateDeathFrame(SamusState samus) {
        // Same countdown as Animate, but with no liquid preparation, no jump hold, and no
        // controller input passed to the cue.
        samus.AnimationFrameTimer = samus.AnimationFrameTimer.Decrement().Remaining;

        if (!samus.AnimationFrameTimer.IsZero && !samus.AnimationFrameTimer.IsNegative) {
            return;
        }

        samus.AdvanceAnimationFrame();
        HandleAnimationDelay(samus, GameplayAction.None);
    }

    // Sets the animation frame and timer directly, with no pose install and no `InitializeAnimation` timer reset.
    internal static void SetAnimationFrameFromMovementOwner(SamusState samus, SamusAnimationPlace frame, int timer) {
        // The timer is used as given, with no extra liquid delay added and the cued pose left in
        // place.
        samus.SetAnimationFrame(frame);
        samus.AnimationFrameTimer = WrappingCountdown.Start(timer);
    }

    internal static void SetAnimationFrameFromMovementOwner(SamusState samus, SamusAnimationFrame frame, int timer) {
        // The frame is resolved against the current pose's animation, so the pose must already be
        // set before this call.
        samus.AnimationFrame = SamusAnimationDelays.AnimationForPose(samus.Pose).Require(frame);
        samus.AnimationFrameTimer = WrappingCountdown.Start(timer);
    }

    static void HandleAnimationDelay(SamusState samus, GameplayAction controllerInput, SamusPoseId? prospectiveInputPose = null, bool demoPoseInput = false) {
        switch (samus.AnimationStep) {
        case SamusAnimationDelay(int Ticks):
            // While running with momentum, authored ticks are ignored. The delay follows the
            // stride frame, through the speed-booster cadence if that item is equipped, otherwise
            // the ordinary running cadence.
            int delay = samus.HorizontalSpeed.HasRunningMomentum &&
                         SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.Running
                ? (samus.EquippedItems.HasAny(SamusEquipmentFlags.SpeedBooster)
                    ? samus.HorizontalSpeed.SpeedBoosterDelay(samus.UnauthoredBoostCadence, samus.RunStrideFrame.Frame)
                    : SamusRunningCadences.OrdinaryDelay(samus.RunStrideFrame.Frame))
                : Ticks;
            samus.AnimationFrameTimer = WrappingCountdown.Start(samus.ExtraAnimationDelay).AddFrames(delay);
            break;
        case SamusAnimationCue cue: {
            RunCue(samus, cue, controllerInput, prospectiveInputPose, demoPoseInput);
            break;
        }
        // Any other step leaves the timer as it is, still zero or below after the decrement.
        default:
            break;
        }
    }

    static void RunCue(SamusState samus, SamusAnimationCue cue, GameplayAction controllerInput, SamusPoseId? prospectiveInputPose,
        bool demoPoseInput) {
        // Running with momentum while Dash is held loops the run instead of following the cue.
        if (samus.HorizontalSpeed.HasRunningMomentum &&
            SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.Running &&
            (controllerInput & GameplayAction.Dash) != 0) {
            if (samus.EquippedItems.HasAny(SamusEquipmentFlags.SpeedBooster)) {
                // The speed-booster stage advance receives the extra delay itself, and its
                // returned delay is used directly. If the stage does not advance, control falls
                // through to the ordinary cue below.
                if (samus.HorizontalSpeed.TryAdvanceSpeedBoosterAnimationStage(samus.UnauthoredBoostCadence,
                    SamusMovementType.Running, controllerInput, samus.ExtraAnimationDelay, out int superRunDelay,
                    () => samus.AudioRequests.QueueSound((SoundEffectId)RoomSound.SpeedBooster, SoundRequestPriority.Normal))) {
                    samus.RestartAnimation();
                    samus.AnimationFrameTimer = WrappingCountdown.Start(superRunDelay);
                    return;
                }
            } else {
                // Without the speed booster, the run restarts at stride 0's ordinary delay plus
                // the extra liquid delay.
                samus.RestartAnimation();
                samus.AnimationFrameTimer = WrappingCountdown.Start(samus.ExtraAnimationDelay)
                    .AddFrames(SamusRunningCadences.OrdinaryDelay(0));
                return;
            }
        }

        // A case that returns a frame installs it here with its delay plus the extra delay. A null
        // result leaves frame and timer unchanged, usually after naming a cued pose.
        if (cue.Match(CueRuns, new SamusCueRun(samus, prospectiveInputPose, demoPoseInput)) is
            { } frame) {
            samus.AnimationFrame = frame.Frame;
            samus.AnimationFrameTimer = WrappingCountdown.Start(samus.ExtraAnimationDelay)
                .AddFrames(frame.Delay.Ticks);
        }
    }

    /// <summary>
    /// Each case receives its cue and the per-run context. A returned frame is installed by RunCue,
    /// and null means the case acted only by side effects.
    /// </summary>
    static SamusAnimationCueCases<SamusCueRun, SamusAnimationDelayFrame?> CueRuns { get; } = new(
        (_, _) => null,
        (_, context) => context.Samus.Health < 30
            ? context.Samus.AnimationFrameAfterCue
            : context.Samus.AnimationRestart,
        (_, context) => {
            // Starts the drained fall before moving to the frame after the cue.
            context.Samus.Drained.StartFalling(context.Samus);
            return context.Samus.AnimationFrameAfterCue;
        },
        (turn, context) => {
            // When input is live and not demo-driven and the prospective pose is a jump launch,
            // nothing is cued, leaving the jump to the input pose.
            if (!context.Samus.Control.InputLocked && !context.DemoPoseInput &&
                context.ProspectiveInputPose is { } prospective &&
                SamusPoseTraits.IsIn(prospective, SamusPoseFamily.JumpLaunch)) {
                return null;
            }

            if (!context.Samus.Control.InputLocked && !context.DemoPoseInput) {
                context.Samus.InputSnapshot.AutoJump.Install();
            }

            context.Samus.CuePose.Name(turn.Pose);
            return null;
        },
        (item, context) => {
            // Vertical movement picks the airborne pose over the grounded one, for either equipped
            // state of the item.
            bool moving = context.Samus.Kinematics.VerticalVelocity.IsMoving;
            context.Samus.CuePose.Name(context.Samus.EquippedItems.HasAny(item.Item)
                ? (moving ? item.EquippedAirborne : item.EquippedGrounded)
                : (moving ? item.UnequippedAirborne : item.UnequippedGrounded));
            return null;
        },
        (wallJump, context) => context.Samus.AnimationMovedTo(!context.Samus.EquippedItems.HasAny(SamusEquipmentFlags.GravitySuit) &&
            context.Samus.LiquidPhysics.IsTopBoundarySubmerged(context.Samus)
            ? wallJump.OrdinaryFrame
            : context.Samus.EquippedItems.HasAny(SamusEquipmentFlags.ScrewAttack)
                ? wallJump.ScrewAttackFrame
                : context.Samus.EquippedItems.HasAny(SamusEquipmentFlags.SpaceJump)
                    ? wallJump.SpaceJumpFrame
                    : wallJump.OrdinaryFrame),
        (verticalSpeed, context) => {
            context.Samus.CuePose.Name(context.Samus.Kinematics.VerticalVelocity.IsMoving
                ? verticalSpeed.Airborne
                : verticalSpeed.Grounded);
            return null;
        },
        (item, context) => {
            context.Samus.CuePose.Name(context.Samus.EquippedItems.HasAny(item.Item) ? item.Equipped : item.Unequipped);
            return null;
        },
        (transition, context) => {
            context.Samus.CuePose.Name(transition.Pose);
            return null;
        },
        (repeat, context) => context.Samus.AnimationMovedTo(repeat.Target),
        (_, context) => context.Samus.AnimationRestart);
    /// <summary>
    /// Draws the body unless it is in the hidden half of the invincibility flicker cadence.
    /// </summary>
    public void Draw(SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition, int frameCounter, TurningFloorTransform? turningFloor = null) {
        Ensure.NotNull(sprites);
        SamusAnimationFrame pictureFrame = _artwork.ShownFrames.PictureFrame(samus);

        // Flicker hides the body only while invincible, not in a knockback hold and not holding a
        // shine; any of those conditions keeps it visible.
        if (!samus.KnockbackHold.IsRunning &&
            !samus.InvincibilityTimer.IsZero &&
            !SamusInputSnapshot.HoldsShine(samus) &&
            SamusCadenceDefinitions.InvincibilityFlickerHidden.IsInSecondHalfAt(frameCounter)) {
            return;
        }

        DrawBody(samus, sprites, cameraPosition, pictureFrame, turningFloor);
    }

    // Draws the current frame with no invincibility flicker.
    public void DrawWithoutFlicker(SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition,
        TurningFloorTransform? turningFloor = null) {
        Ensure.NotNull(sprites);
        DrawBody(samus, sprites, cameraPosition, _artwork.ShownFrames.PictureFrame(samus), turningFloor);
    }

    void DrawBody(SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition,
        SamusAnimationFrame pictureFrame, TurningFloorTransform? turningFloor) {
        // Turning floor: the view transform applies to the source position; identity when absent.
        Position16<RoomPixels> sourcePosition = samus.Position.Whole;
        // Only the source position goes through the turning-floor transform; the origin rise is
        // applied afterwards in view space.
        Position16<RoomPixels> viewed = turningFloor is { } transform ? transform.Transform(sourcePosition) : sourcePosition;
        InstalledSamusBodyArtwork artwork = _artwork.Body;
        DrawOrigin = (viewed - Offset16<RoomPixels>.Of(0, artwork.OriginRise(samus.Pose, pictureFrame))).RelativeToCamera(cameraPosition);
        var frame = new SamusBodyFrame(samus.Pose, pictureFrame);
        DrawnFrame = frame;
        // Stores the frame before adding sprites so the echoes drawn afterwards can copy the same
        // picture.
        SamusBodyDraws.AddSamusBody(sprites, frame, DrawOrigin, BodySheets, new SpriteSource(SpriteSourceKind.Samus));
    }

    public void DrawSpeedBoosterEchoes(SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition) {
        Ensure.NotNull(sprites);
        // Echoes are drawn while departing or while actively boosting; each missing echo position
        // is skipped by the helper.
        if (!samus.HorizontalSpeed.SpeedEchoesDeparting && !samus.HorizontalSpeed.IsActivelySpeedBoosting) {
            return;
        }

        var echoes = samus.HorizontalSpeed.SpeedEchoes;
        DrawActiveSpeedBoosterEcho(samus, sprites, echoes[SpeedEcho.First].Position, cameraPosition);
        DrawActiveSpeedBoosterEcho(samus, sprites, echoes[SpeedEcho.Second].Position, cameraPosition);
    }

    public void DrawShinesparkCrashEchoes(SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition, int frameCounter) {
        Ensure.NotNull(sprites);
        // Both crash-echo drawers share this cadence gate, so the echoes appear only on due
        // frames.
        if (!SamusCadenceDefinitions.CrashEchoesDrawn.IsDue(frameCounter)) {
            return;
        }

        switch (samus.Shinespark.Phase) {
        // Only the crash and crash-hold phases show the orbiting copies; every other phase draws
        // nothing.
        case ShinesparkPhase.Crash or ShinesparkPhase.CrashHold:
            DrawActiveSpeedBoosterEcho(samus, sprites, samus.Shinespark.FirstOrbitingCopy, cameraPosition);
            DrawActiveSpeedBoosterEcho(samus, sprites, samus.Shinespark.SecondOrbitingCopy, cameraPosition);
            break;
        }
    }

    public void DrawReleasedShinesparkCrashEchoes(SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition, int frameCounter) {
        Ensure.NotNull(sprites);
        if (!SamusCadenceDefinitions.CrashEchoesDrawn.IsDue(frameCounter)) {
            return;
        }

        // No phase check here; the released echoes draw whenever the cadence is due, and null
        // positions are skipped.
        DrawActiveSpeedBoosterEcho(samus, sprites, samus.Shinespark.FirstReleasedEcho.ShownPosition, cameraPosition);
        DrawActiveSpeedBoosterEcho(samus, sprites, samus.Shinespark.SecondReleasedEcho.ShownPosition, cameraPosition);
    }

    InstalledSpriteSheets BodySheets => _artwork.Sheets;

    void DrawActiveSpeedBoosterEcho(SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels>? stored, Position16<RoomPixels> cameraPosition) {
        if (stored is not { } position) {
            return;
        }

        // The echo origin uses the pose metadata's art origin rather than the artwork's per-frame
        // origin rise used for the body.
        int artOrigin = SamusPoseMetadata.ReadArtOrigin(samus);
        Offset16<ScreenPixels> origin = (position - Offset16<RoomPixels>.Of(0, artOrigin)).RelativeToCamera(cameraPosition);
        // Without a previously drawn body frame, nothing is drawn.
        if (DrawnFrame is { } frame) {
            SamusBodyDraws.AddSamusBody(sprites, frame, origin, BodySheets, new SpriteSource(SpriteSourceKind.SamusEcho));
        }
    }

    private readonly partial record struct SamusCueRun(SamusState Samus, SamusPoseId? ProspectiveInputPose, bool DemoPoseInput) : IStateGraphNode;
}
