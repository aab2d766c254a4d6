/*
 * Runs the X-ray scope as a per-frame state machine over Samus. TryBegin checks the begin
 * conditions, primes the beam fields and returns a pose; CommitActivation then installs that pose
 * and moves Mode into one of the two modes that hold Samus. Each frame the scope's StepBeam spends
 * the warm-up and then moves the beam one phase step (NoBeam, Widening, Full, Closing, Finish),
 * while SamusControl handles turning and picks aim frames from Angle. Mode combines two
 * independent settings, whether Samus is held and whether time is frozen, and the reserve-recovery
 * methods flip one setting at a time. Finish restores a normal pose, clears every field and sets
 * VisorShadeMode to TornDown, so the next UpdateColouring restores the suit shade.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Hud;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// X-ray scope state and behaviour, including Samus's posture and movement while X-ray is pressed.
/// </summary>
public sealed partial class SamusXrayState : IStateGraphNode
{
    /// <summary>
    /// Shared special-colouring owner: the X-ray kind is taken when Samus is installed and released
    /// on teardown, and while X-ray does not hold it, UpdateColouring shows no visor frames.
    /// </summary>
    private readonly SamusSpecialColouring _colouring;

    internal SamusXrayState(
        SamusSpecialColouring colouring)
    {
        _colouring = Ensure.NotNull(colouring, nameof(colouring));
    }

    internal readonly partial struct LiveScope : IStateGraphNode
    {
        private readonly SamusXrayState _xray;

        public LiveScope(SamusXrayState xray)
        {
            _xray = xray;
        }

        /// <summary>
        /// Reachable only through Scope, which is null while Mode is Off, so the beam is stepped
        /// only while the scope is active.
        /// </summary>
        internal XrayBeamStepResult StepBeam(
            SamusState samus,
            GameplayAction controllerInput)
        {
            return _xray.StepBeam(samus, controllerInput);
        }
    }

    internal readonly partial struct SamusControl : IStateGraphNode
    {
        private readonly SamusXrayState _xray;

        public SamusControl(SamusXrayState xray)
        {
            _xray = xray;
        }

        /// <summary>
        /// Reachable only through Control, which exists only in HoldsSamus or
        /// HoldsSamusTimeRunning, so pose input and aiming run only after CommitActivation has
        /// installed the X-ray pose.
        /// </summary>
        internal void HandlePoseInput(
            SamusState samus,
            GameplayAction controllerInput)
        {
            _xray.HandlePoseInput(samus, controllerInput);
        }

        internal void StepMovement(SamusState samus)
        {
            _xray.StepMovement(samus);
        }
    }

    /// <summary>
    /// A fresh wrapper is built on each read; callers should test for null each frame rather than
    /// keep an old value, because Mode can change between frames.
    /// </summary>
    internal LiveScope? Scope => IsActive ? new LiveScope(this) : null;
    internal SamusControl? Control => OwnsSamusControl ? new SamusControl(this) : null;
    /// <summary>
    /// Visor shade player. It is restarted at the widening segment on install, on teardown and on
    /// colour release, and it is switched to the visor cycle once the beam reaches its full phase.
    /// </summary>
    internal AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> Visor { get; } = SamusGlowPlay.Starting(SamusGlowSegment.Of(SamusGlow.XrayVisorWidening));

    /// <summary>
    /// Current X-ray owner mode.
    /// </summary>
    public XrayScopeMode Mode { get; private set; }

    /// <summary>
    /// True while the scope's record and effects are current.
    /// </summary>
    public bool IsActive => Mode != XrayScopeMode.Off;

    /// <summary>
    /// True while X-ray's posture controller owns Samus dressing.
    /// </summary>
    public bool OwnsSamusControl => Mode is XrayScopeMode.HoldsSamus or XrayScopeMode.HoldsSamusTimeRunning;

    /// <summary>
    /// Reserve mode is still active (IsActive stays true) but neither holds Samus nor freezes time,
    /// and in this mode TryBegin finishes the scope instead of starting a new one.
    /// </summary>
    internal bool IsReserveMode => Mode == XrayScopeMode.ReserveMode;

    /// <summary>
    /// Live selector decisions for what X-ray suppresses while active.
    /// </summary>
    internal XraySuspendedSubsystems SuspendedSubsystems { get; set; }

    /// <inheritdoc cref="XraySuspendedSubsystems.EnemyProjectiles"/>
    public bool AreEnemyProjectilesSuspended => (SuspendedSubsystems & XraySuspendedSubsystems.EnemyProjectiles) != 0;

    /// <inheritdoc cref="XraySuspendedSubsystems.RoomObjects"/>
    public bool AreObjectsSuspended => (SuspendedSubsystems & XraySuspendedSubsystems.RoomObjects) != 0;

    /// <inheritdoc cref="XraySuspendedSubsystems.BlockAnimations"/>
    public bool AreBlockAnimationsSuspended => (SuspendedSubsystems & XraySuspendedSubsystems.BlockAnimations) != 0;

    /// <inheritdoc cref="XraySuspendedSubsystems.ColourEffects"/>
    public bool AreColourEffectsSuspended => (SuspendedSubsystems & XraySuspendedSubsystems.ColourEffects) != 0;

    /// <summary>
    /// True while X-ray holds gameplay time frozen.
    /// </summary>
    public bool TimeIsFrozen => Mode is XrayScopeMode.BeamFreezesTime or XrayScopeMode.HoldsSamus;

    /// <summary>
    /// Holds Samus in her activation pose for a same-instant beam, then lets beam work proceed.
    /// </summary>
    public XrayWarmUp WarmUp { get; internal set; }

    /// <summary>
    /// Current X-ray beam phase. The beam widens while Dash is held, holds at
    /// the full beam, and closes once Dash is released.
    /// </summary>
    public XrayBeamPhase BeamPhase { get; private set; }

    /// <summary>
    /// Countdown run once the beam starts closing.
    /// </summary>
    public XrayClosing Closing { get; private set; }

    /// <summary>
    /// Direction of the cone. While the beam is full, UP or DOWN turns it
    /// one step per frame.
    /// </summary>
    public RotationAngle Angle { get; private set; }

    /// <summary>
    /// Half of the cone's width, building from zero during the opening stages.
    /// </summary>
    internal RotationAngle AngularHalfWidth { get; set; }

    /// <summary>
    /// <see cref="AngularHalfWidth"/> on the trigonometric scale, the resolution
    /// every cone width is measured on.
    /// </summary>
    public TrigonometryAngle AngularWidth => AngularHalfWidth.ToTrigonometryAngle();

    /// <summary>
    /// How much the half-width grows this frame.
    /// </summary>
    internal RotationAngle AngularWideningSpeed { get; set; }

    /// <summary>
    /// How the visor shade is produced while the scope stands up.
    /// </summary>
    internal XrayVisorShadeMode VisorShadeMode { get; set; }

    /// <summary>
    /// Tries to begin X-ray by choosing Samus's X-ray stand pose.
    /// Crouching Samus uses the crouching stand.
    /// Returns <see langword="true"/> and sets <paramref name="activationPose"/>
    /// on success; the pose change stays pending until
    /// <see cref="CommitActivation"/> is called.
    /// Requires a previous and a current movement that allow X-ray, main
    /// gameplay, no active Power Bomb explosions, and no vertical movement.
    /// While the scope is in reserve mode, a new attempt finishes it instead.
    /// </summary>
    public bool TryBegin(
        SamusState samus,
        SamusMovementType previousMovementType,
        XrayBeginConditions conditions,
        out SamusPoseId? activationPose)
    {
        Ensure.NotNull(samus, nameof(samus));

        activationPose = null;

        // Read before any check runs. An active scope refuses a new start, except in reserve mode,
        // where the attempt is used to end it.
        bool revivingReserve = IsReserveMode;
        if (IsActive && !revivingReserve)
        {
            return false;
        }

        // Refuses the start when the projectile cooldown, the bomb counter or the slowdown level
        // marks Samus as drained.
        if (XrayRefusedAsDrained.Refuses(
            conditions.ProjectileCooldownTimer,
            conditions.BombCounter,
            samus.SlowdownLevel))
        {
            return false;
        }

        if (SamusPoseMetadata.IsLandingPose(samus.Pose))
        {
            return false;
        }

        // Starting during vertical motion is refused, so a jump or fall in progress blocks X-ray
        // even when the movement type allows it.
        if (conditions.GameState != SuperMetroidGameState.MainGameplay
            || conditions.PowerBombExplosionActive
            || samus.Kinematics.VerticalVelocity.IsMoving)
        {
            return false;
        }

        SamusMovementType currentMovement = SamusPoseMetadata.ReadMovementType(samus);
        // The previous movement must also allow X-ray. Its posture is discarded, and only the
        // current movement chooses between the crouching and the standing stand.
        if (ClassifyAllowedMovement(previousMovementType) == XrayPosture.Unavailable)
        {
            return false;
        }
        XrayPosture posture = ClassifyAllowedMovement(currentMovement);
        if (posture == XrayPosture.Unavailable)
        {
            return false;
        }

        bool facingLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);
        SamusPoseId targetPose = posture == XrayPosture.Crouching
            ? (facingLeft ? SamusPoseId.XrayingCrouchingLeftPose : SamusPoseId.XrayingCrouchingRightPose)
            : (facingLeft ? SamusPoseId.XrayingStandingLeftPose : SamusPoseId.XrayingStandingRightPose);

        // The reserve path ends the scope at once and returns true with activationPose still null,
        // so callers must not assume that a true result carries a pose.
        if (revivingReserve)
        {
            Mode = XrayScopeMode.BeamFreezesTime;
            Finish(samus);
            return true;
        }

        // Primes the beam and sets Mode to BeamFreezesTime while Samus's pose is left untouched.
        // The chosen pose is applied only when CommitActivation runs.
        BeginAdmittedBeam(facingLeft);
        activationPose = targetPose;
        return true;
    }

    /// <summary>
    /// Installs the X-ray control state for the pose chosen by
    /// <see cref="TryBegin"/>.
    /// Returns <see langword="false"/> if something superseded the activation
    /// before this step could commit it.
    /// </summary>
    public bool CommitActivation(
        SamusState samus,
        SamusPoseId activationPose,
        bool superseded)
    {
        // When superseded, the beam fields and the BeamFreezesTime mode set by TryBegin stay in
        // place while Samus is never taken.
        if (superseded)
        {
            return false;
        }

        InstallSamusControl(samus, activationPose);
        return true;
    }

    private void BeginAdmittedBeam(bool facingLeft)
    {
        // Facing left aims the cone at three quarters of a turn and facing right at a quarter
        // turn. AimedUp and AimedDown later compare Angle with a half turn to tell the two sides
        // apart.
        Angle = facingLeft ? RotationAngle.ThreeQuarterTurn : RotationAngle.QuarterTurn;
        AngularHalfWidth = RotationAngle.Zero;
        AngularWideningSpeed = RotationAngle.Zero;
        VisorShadeMode = XrayVisorShadeMode.Widening;
        // The warm-up must run out before StepBeam reads Dash or any direction, which holds Samus
        // in the activation pose for those frames.
        WarmUp = XrayWarmUp.Started;
        BeamPhase = XrayBeamPhase.NoBeam;
        Closing = XrayClosing.Over;
        SuspendedSubsystems = XraySuspendedSubsystems.All;
        Mode = XrayScopeMode.BeamFreezesTime;
    }

    /// <summary>
    /// The collision radii are refreshed right after the pose change so that later steps see the
    /// bounds of the X-ray pose. Unlike ApplyXrayPoseChange, this path does not commit pose
    /// history.
    /// </summary>
    private void InstallSamusControl(SamusState samus, SamusPoseId targetPose)
    {
        samus.ChangePose(targetPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        SamusPresentation.SetAnimationFrameFromMovementOwner(
            samus,
            SamusAnimationFrames.XrayActivation,
            63);

        // X-ray takes the colouring before the shinespark and crystal-flash colourings are
        // relinquished, so ownership moves to X-ray rather than becoming free.
        _colouring.Take(SamusSpecialColouringKind.Xray);
        samus.Shinespark.RelinquishColoursToXray();

        SamusMovementHandOver.ToXray(samus);
        samus.InputSnapshot.CrystalFlashPoseInputLocked = false;
        samus.CrystalFlash.RelinquishSuitColouring();
        SamusGlowPlay.Restart(Visor, SamusGlowSegment.Of(SamusGlow.XrayVisorWidening));
        samus.AudioRequests.QueueSound((SoundEffectId)SamusSound.XrayStart, SoundRequestPriority.Normal);

        // The freeze setting is kept and the hold setting is turned on: frozen modes become
        // HoldsSamus and time-running modes become HoldsSamusTimeRunning. Calling this while Off
        // throws, so BeginAdmittedBeam must have run first.
        Mode = Mode switch
        {
            XrayScopeMode.BeamFreezesTime or XrayScopeMode.HoldsSamus => XrayScopeMode.HoldsSamus,
            XrayScopeMode.HoldsSamusTimeRunning or XrayScopeMode.ReserveMode => XrayScopeMode.HoldsSamusTimeRunning,
            XrayScopeMode.Off => throw new InvalidOperationException("X-ray takes Samus while its scope is live, not while it is off."),
            _ => throw new InvalidOperationException($"Undefined {nameof(XrayScopeMode)} {Mode}.")
        };
    }

    /// <summary>
    /// Drops the hold on Samus and keeps the time setting: HoldsSamus becomes BeamFreezesTime, and
    /// HoldsSamusTimeRunning becomes ReserveMode. Modes that do not hold Samus stay as they are.
    /// </summary>
    internal void RelinquishSamusControlForReserveRecovery()
    {
        Mode = Mode switch
        {
            XrayScopeMode.HoldsSamus => XrayScopeMode.BeamFreezesTime,
            XrayScopeMode.HoldsSamusTimeRunning => XrayScopeMode.ReserveMode,
            XrayScopeMode.Off or XrayScopeMode.BeamFreezesTime or XrayScopeMode.ReserveMode => Mode,
            _ => throw new InvalidOperationException($"Undefined {nameof(XrayScopeMode)} {Mode}.")
        };
    }

    /// <summary>
    /// Freezes time and keeps the hold setting: ReserveMode becomes BeamFreezesTime, and
    /// HoldsSamusTimeRunning becomes HoldsSamus. Already-frozen modes and Off stay unchanged.
    /// </summary>
    internal void FreezeSharedTimeForReserveRecovery()
    {
        Mode = Mode switch
        {
            XrayScopeMode.ReserveMode => XrayScopeMode.BeamFreezesTime,
            XrayScopeMode.HoldsSamusTimeRunning => XrayScopeMode.HoldsSamus,
            XrayScopeMode.Off or XrayScopeMode.BeamFreezesTime or XrayScopeMode.HoldsSamus => Mode,
            _ => throw new InvalidOperationException($"Undefined {nameof(XrayScopeMode)} {Mode}.")
        };
    }

    /// <summary>
    /// The reverse of FreezeSharedTimeForReserveRecovery: frozen modes move to their time-running
    /// partners, and every other mode is left as it is.
    /// </summary>
    internal void ClearSharedFreezeForReserveMode()
    {
        Mode = Mode switch
        {
            XrayScopeMode.BeamFreezesTime => XrayScopeMode.ReserveMode,
            XrayScopeMode.HoldsSamus => XrayScopeMode.HoldsSamusTimeRunning,
            XrayScopeMode.Off or XrayScopeMode.HoldsSamusTimeRunning or XrayScopeMode.ReserveMode => Mode,
            _ => throw new InvalidOperationException($"Undefined {nameof(XrayScopeMode)} {Mode}.")
        };
    }

    /// <summary>
    /// Acts only in reserve mode. The scope fields are cleared as in Finish, but the pose, the
    /// movement owner and the sound are left alone, and the colouring is released here with
    /// VisorShadeMode left at Widening, so UpdateColouring never restores the suit shade along this
    /// path.
    /// </summary>
    internal void TransitionDirectGModeToIndirect()
    {
        if (!IsReserveMode)
        {
            return;
        }

        SuspendedSubsystems = XraySuspendedSubsystems.None;
        Mode = XrayScopeMode.Off;
        WarmUp = XrayWarmUp.Over;
        BeamPhase = XrayBeamPhase.NoBeam;
        Closing = XrayClosing.Over;
        Angle = RotationAngle.Zero;
        AngularHalfWidth = RotationAngle.Zero;
        AngularWideningSpeed = RotationAngle.Zero;
        VisorShadeMode = XrayVisorShadeMode.Widening;
        _colouring.Release(SamusSpecialColouringKind.Xray);
        SamusGlowPlay.Restart(Visor, SamusGlowSegment.Of(SamusGlow.XrayVisorWidening));
    }

    /// <summary>
    /// Returns the X-ray visor to its start so that a later scope does not
    /// resume from an earlier sampled point.
    /// </summary>
    internal void RelinquishSuitColouring()
    {
        SamusGlowPlay.Restart(Visor, SamusGlowSegment.Of(SamusGlow.XrayVisorWidening));
        VisorShadeMode = XrayVisorShadeMode.Widening;
    }

    /// <summary>
    /// Turns run in two stages: a sideways press starts a turning pose, and once that turn ends the
    /// X-ray pose for the new facing is installed.
    /// </summary>
    private void HandlePoseInput(SamusState samus, GameplayAction controllerInput)
    {
        Ensure.NotNull(samus, nameof(samus));

        SamusMovementType movement = SamusPoseMetadata.ReadMovementType(samus);

        if (movement == SamusMovementType.TurningOnGround)
        {
            // The turn completes only on the frame where the animation is at TurnEnd and the frame
            // timer is at 1. On any other turning frame nothing happens.
            if (!samus.AnimationIsAt(SamusAnimationFrames.TurnEnd) || !samus.AnimationFrameTimer.IsAt(1))
                return;
            // Standing or crouching is read from the turning pose. For example, ending a turn
            // facing left from TurningRightToLeftPose gives the standing left X-ray pose, and any
            // other left-facing turn pose gives the crouching one.
            SamusPoseId targetPose = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left)
                ? (samus.Pose == SamusPoseId.TurningRightToLeftPose
                    ? SamusPoseId.XrayingStandingLeftPose
                    : SamusPoseId.XrayingCrouchingLeftPose)
                : (samus.Pose == SamusPoseId.TurningLeftToRightPose
                    ? SamusPoseId.XrayingStandingRightPose
                    : SamusPoseId.XrayingCrouchingRightPose);
            ApplyXrayPoseChange(samus, targetPose);
            return;
        }

        bool facingLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);
        GameplayAction controllerDirectionMask =
            facingLeft ? GameplayAction.Right : GameplayAction.Left;
        // Only the direction opposite the current facing starts a turn. Pressing toward the facing
        // leaves the pose as it is.
        if ((controllerInput & controllerDirectionMask) == 0)
        {
            return;
        }

        // Negates the aim angle so the cone mirrors to the side Samus is turning toward, at the
        // same moment the turning pose starts.
        Angle = RotationAngle.Zero - Angle;

        bool crouching = movement == SamusMovementType.Crouching;
        SamusPoseId turningPose = facingLeft
            ? (crouching ? SamusPoseId.TurningLeftToRightCrouchingPose : SamusPoseId.TurningLeftToRightPose)
            : (crouching ? SamusPoseId.TurningRightToLeftCrouchingPose : SamusPoseId.TurningRightToLeftPose);
        ApplyXrayPoseChange(samus, turningPose);
    }

    private void StepMovement(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));

        // Aim frames are skipped during a turn so that they do not overwrite the turning animation
        // that HandlePoseInput waits on.
        if (SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.TurningOnGround)
        {
            return;
        }

        SamusFacingDirection facing = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left)
            ? SamusFacingDirection.Left
            : SamusFacingDirection.Right;
        // The aim band for the current facing maps the cone angle to a pose frame, so aiming up or
        // down also changes Samus's drawn posture.
        SamusAnimationFrame frame = XrayScopeDefinitions.AimBands[facing].AimAt(Angle);

        SamusPresentation.SetAnimationFrameFromMovementOwner(
            samus,
            frame,
            15);
    }

    private XrayBeamStepResult StepBeam(SamusState samus, GameplayAction controllerInput)
    {
        Ensure.NotNull(samus, nameof(samus));

        // The result reports the phase at the start of the frame, not the phase the step moved to.
        XrayBeamPhase phaseAtStart = BeamPhase;

        // Each warm-up frame spends one unit and returns without completing. Dash and direction
        // input on those frames is ignored.
        if (!WarmUp.IsOver)
        {
            WarmUp = WarmUp.Spend();
            return SnapshotBeamStep(phaseAtStart, completed: false);
        }

        // Releasing Dash before or during the beam begins the close.
        // Directional presses aim only during the full beam.
        void StepBeamPhase()
        {
            bool holdingDash = (controllerInput & GameplayAction.Dash) != 0;
            if (BeamPhase == XrayBeamPhase.NoBeam)
            {
                if (holdingDash)
                {
                    BeamPhase = XrayBeamPhase.Widening;
                }
                else
                {
                    StartClosing();
                }
            }
            else if (BeamPhase == XrayBeamPhase.Widening)
            {
                if (!holdingDash)
                {
                    StartClosing();
                }
                else
                {
                    // The speed grows by a fixed step and the half-width grows by the speed, so
                    // the cone speeds up as it opens. With step s the half-width runs s, 3s, 6s,
                    // 10s and so on.
                    AngularWideningSpeed += XrayScopeDefinitions.Cone.WideningStep;
                    AngularHalfWidth += AngularWideningSpeed;

                    // The test is a strict greater-than, so a half-width that lands exactly on the
                    // widest value stays in Widening for one more frame before it is clamped and
                    // becomes Full.
                    if (AngularHalfWidth.WholeStep > XrayScopeDefinitions.Cone.WidestHalfWidth)
                    {
                        AngularHalfWidth = XrayScopeDefinitions.Cone.WidestHalfWidth;
                        BeamPhase = XrayBeamPhase.Full;
                    }
                }
            }
            else if (BeamPhase == XrayBeamPhase.Full)
            {
                if (!holdingDash)
                {
                    StartClosing();
                }
                else if ((controllerInput & GameplayAction.Up) != 0)
                {
                    Angle = AimedUp(Angle, AngularWidth);
                }
                else if ((controllerInput & GameplayAction.Down) != 0)
                {
                    Angle = AimedDown(Angle, AngularWidth);
                }
            }
            else if (BeamPhase == XrayBeamPhase.Closing)
            {
                // Closing ignores Dash. The countdown is spent once per frame, and Finish is
                // entered on the frame it runs out.
                Closing = Closing.Spend();
                if (Closing.IsOver)
                {
                    BeamPhase = XrayBeamPhase.Finish;
                }
            }
            else if (TimeIsFrozen)
            {
                Finish(samus);
            }
        }

        StepBeamPhase();

        // Completed is true on the frame Finish ran, because Finish sets Mode to Off.
        return SnapshotBeamStep(phaseAtStart, completed: !IsActive);
    }

    /// <summary>
    /// Shows the X-ray visor shade while X-ray holds Samus's colouring, and
    /// restores the suit shade once the scope has been torn down.
    /// Returns <see langword="true"/> when colours were shown.
    /// </summary>
    public bool UpdateColouring(SamusColours colours, SamusEquipmentFlags equippedItems)
    {
        Ensure.NotNull(colours, nameof(colours));

        // TornDown is set only by Finish. The first call after teardown shows the suit shade,
        // releases the colouring and resets the visor for the next scope.
        if (VisorShadeMode == XrayVisorShadeMode.TornDown)
        {
            SamusSuitShade.Show(colours, equippedItems);
            _colouring.Release(SamusSpecialColouringKind.Xray);
            SamusGlowPlay.Restart(Visor, SamusGlowSegment.Of(SamusGlow.XrayVisorWidening));
            VisorShadeMode = XrayVisorShadeMode.Widening;
            return true;
        }

        if (!_colouring.Holds(SamusSpecialColouringKind.Xray))
        {
            return false;
        }

        // Moves the visor from the widening segment to the repeating cycle once, the first time
        // the beam has left NoBeam and Widening. The FullBeam mode keeps it from restarting again.
        if (VisorShadeMode == XrayVisorShadeMode.Widening
            && BeamPhase != XrayBeamPhase.NoBeam
            && BeamPhase != XrayBeamPhase.Widening)
        {
            SamusGlowPlay.Restart(Visor, SamusGlowSegment.Of(SamusGlow.VisorCycle));
            VisorShadeMode = XrayVisorShadeMode.FullBeam;
        }

        // A null frame means the visor did not step to a new frame, so the palette is left as it
        // is and false is returned.
        PictureShade? visorShade = Visor.StepToNewFrame();
        if (!visorShade.HasValue)
        {
            return false;
        }

        colours.ShowVisor(visorShade.Value);
        return true;
    }

    /// <summary>
    /// Up always turns the cone toward zero. On the side below a half turn that means turning back,
    /// and otherwise turning on, so the cone's edge stops at zero on either side.
    /// </summary>
    internal static RotationAngle AimedUp(RotationAngle center, TrigonometryAngle halfWidth)
    {
        return center < RotationAngle.HalfTurn
            ? TurnedBackToEarlierEdgeLimit(center, halfWidth, RotationAngle.Zero)
            : TurnedOnToLaterEdgeLimit(center, halfWidth, RotationAngle.Zero);
    }

    /// <summary>
    /// Down mirrors AimedUp, using a half turn as the limit the cone's edge must not pass.
    /// </summary>
    internal static RotationAngle AimedDown(RotationAngle center, TrigonometryAngle halfWidth)
    {
        return center < RotationAngle.HalfTurn
            ? TurnedOnToLaterEdgeLimit(center, halfWidth, RotationAngle.HalfTurn)
            : TurnedBackToEarlierEdgeLimit(center, halfWidth, RotationAngle.HalfTurn);
    }

    private static RotationAngle TurnedBackToEarlierEdgeLimit(RotationAngle center, TrigonometryAngle halfWidth, RotationAngle limit)
    {
        // The edge is the center minus the half-width on the trigonometric scale, counted in steps
        // from the limit. Zero means it already touches the limit, so the center stays where it
        // is.
        int stepsPastLimit = EarlierEdgeStepsFrom(center, halfWidth, limit);
        if (stepsPastLimit == 0)
        {
            return center;
        }

        // A negative count means the edge is already past the limit, so the center is placed
        // exactly one half-width from the limit.
        if (stepsPastLimit < 0)
        {
            return limit + halfWidth.ToAngle();
        }

        // Turns one step. If that step would carry the edge past the limit, the center snaps to
        // the limit plus the half-width instead of overshooting.
        RotationAngle turned = center.TurnedBySteps(-1);
        return EarlierEdgeStepsFrom(turned, halfWidth, limit) >= 0
            ? turned
            : limit + halfWidth.ToAngle();
    }

    private static RotationAngle TurnedOnToLaterEdgeLimit(RotationAngle center, TrigonometryAngle halfWidth, RotationAngle limit)
    {
        // Works like TurnedBackToEarlierEdgeLimit but uses the edge at center plus half-width. A
        // positive count is past the limit, and the center snaps to the limit minus the
        // half-width.
        int stepsPastLimit = LaterEdgeStepsFrom(center, halfWidth, limit);
        if (stepsPastLimit == 0)
        {
            return center;
        }

        if (stepsPastLimit > 0)
        {
            return limit - halfWidth.ToAngle();
        }

        RotationAngle turned = center.TurnedBySteps(1);
        return LaterEdgeStepsFrom(turned, halfWidth, limit) <= 0
            ? turned
            : limit - halfWidth.ToAngle();
    }

    private static int EarlierEdgeStepsFrom(RotationAngle center, TrigonometryAngle halfWidth, RotationAngle limit)
    {
        return (center.ToTrigonometryAngle() - halfWidth).StepsFrom(limit.ToTrigonometryAngle());
    }

    private static int LaterEdgeStepsFrom(RotationAngle center, TrigonometryAngle halfWidth, RotationAngle limit)
    {
        return (center.ToTrigonometryAngle() + halfWidth).StepsFrom(limit.ToTrigonometryAngle());
    }

    /// <summary>
    /// Unlike InstallSamusControl, this commits pose history right away, so turns made while
    /// holding X-ray are recorded at once.
    /// </summary>
    private static void ApplyXrayPoseChange(SamusState samus, SamusPoseId targetPose)
    {
        samus.ChangePose(targetPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        samus.CommitPoseHistory();
    }

    private static XrayPosture ClassifyAllowedMovement(SamusMovementType movementType)
    {
        // Looks up the X-ray posture for the movement type in the shared movement table.
        // Unavailable there means X-ray cannot start from that movement.
        return SamusMovementTypeDefinitions.Movements[movementType].Xray;
    }

    private void StartClosing()
    {
        // Phase and countdown are set together, so the Closing phase never runs with a countdown
        // that is already over.
        BeamPhase = XrayBeamPhase.Closing;
        Closing = XrayClosing.Started;
    }

    private static XrayBeamStepResult SnapshotBeamStep(XrayBeamPhase phaseAtStart, bool completed)
    {
        return new XrayBeamStepResult(phaseAtStart, completed);
    }

    private void Finish(SamusState samus)
    {
        // The old vertical radius is stored in ceilingDistance before the pose change and compared
        // with the radius after it.
        bool wasCrouching = SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.Crouching;
        bool facingLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);
        int ceilingDistance = samus.Kinematics.Radius.Y;
        SamusPoseId targetPose = wasCrouching
            ? (facingLeft ? SamusPoseId.CrouchingLeftPose : SamusPoseId.CrouchingRightPose)
            : (facingLeft ? SamusPoseId.FacingLeftNormalPose : SamusPoseId.FacingRightNormalPose);
        samus.ChangePose(targetPose);

        SamusPoseMetadata.RefreshCollisionRadii(samus);

        int radiusChange = samus.Kinematics.Radius.Y - ceilingDistance;
        samus.CommitPoseHistory();
        // When the new pose's vertical radius is larger or the same, Position is moved by the
        // difference toward smaller Y. For example, a radius going from 16 to 21 shifts Samus by
        // 5. A smaller radius leaves Position as it is.
        if (radiusChange >= 0)
        {
            samus.Position -= new Offset16<RoomPixels>(0, radiusChange);
        }

        SamusMovementHandOver.FromXray(samus);
        samus.InputSnapshot.ShinesparkPoseInputLocked = false;
        SuspendedSubsystems = XraySuspendedSubsystems.None;
        Mode = XrayScopeMode.Off;
        WarmUp = XrayWarmUp.Over;
        BeamPhase = XrayBeamPhase.NoBeam;
        Closing = XrayClosing.Over;
        Angle = RotationAngle.Zero;
        AngularHalfWidth = RotationAngle.Zero;
        AngularWideningSpeed = RotationAngle.Zero;
        // TornDown, rather than Widening, tells the next UpdateColouring to restore the suit shade
        // and release X-ray's colouring.
        VisorShadeMode = XrayVisorShadeMode.TornDown;
        samus.AudioRequests.QueueSound((SoundEffectId)SamusSoundStop.Xray, SoundRequestPriority.Normal);
        // Hands back any HUD item that was auto-cancelled when X-ray was selected, once the scope
        // is fully cleared.
        SamusHudSelection.ReturnAutoCancelledItem(samus);
    }
}
