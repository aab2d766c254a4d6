/*
 * Holds everything the game tracks about Samus in one object and lets movement, combat, drawing
 * and audio code reach it through properties and small helpers. The constructor builds the
 * sub-states and hands shared instances to several of them at once: one artwork binding, one
 * special-colouring state, one sound-request queue, and the compatibility objects. Every pose
 * change and animation query goes through SamusAnimationDelays with the same
 * FramesBeyondAnimation, which keeps pose and frame in step. Growing into a taller pose is checked
 * by probing enemies and blocks above and below, and any correction is recorded in
 * PreviousPositionCorrections. A state-graph writer, a reader constructor and a visitor save,
 * restore and walk 70 fields in one fixed order.
 */
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus;

// The per-room state of Samus Aran — position, equipment, ammunition and health, her current
// pose and animation frame.
public sealed partial class SamusState : IStateGraphNode
{
    // The view of the room Samus is in, created on first use.
    private IRoomSamus? roomView;
    /// <summary>
    /// Built lazily and then reused for every later access. The backing field is not among the
    /// serialized fields, so an instance made by the reader constructor starts with it null and
    /// builds a fresh view on first use.
    /// </summary>
    internal IRoomSamus RoomView => roomView ??= new SamusRoomView(this);

    // Extra animation delay, kept within 0..5.
    private int extraAnimationDelay;
    /// <summary>
    /// Both the internal setter and the reader constructor go through Ensure.BetweenInclusive(0, 5,
    /// value). A restored value is therefore checked against the same range as one set during play.
    /// </summary>
    public int ExtraAnimationDelay
    {
        get => extraAnimationDelay;
        internal set => extraAnimationDelay = Ensure.BetweenInclusive(0, 5, value);
    }

    /// <summary>
    /// A fresh snapshot is created for a new state. The reader constructor replaces it with the
    /// stored one, field 1.
    /// </summary>
    internal SamusInputSnapshot InputSnapshot { get; } = new();

    /// <summary>
    /// Built in the constructor from the compatibility object, with every speed field set
    /// explicitly. It starts with no momentum, no boost build-up, no body attack, slowdown 0 and
    /// the accelerating mode.
    /// </summary>
    public SamusHorizontalSpeedState HorizontalSpeed { get; }
    internal SamusControl Control { get; } = new();

    /// <summary>
    /// Forwards to HorizontalSpeed and has no storage of its own. It is saved and restored only as
    /// part of HorizontalSpeed.
    /// </summary>
    public int SlowdownLevel
    {
        get => HorizontalSpeed.SlowdownLevel;
        set => HorizontalSpeed.SlowdownLevel = value;
    }

    /// <summary>
    /// Built from the artwork binding. Its Particles are passed to LiquidPhysics, so the
    /// constructor must create Presentation before LiquidPhysics.
    /// </summary>
    internal SamusPresentation Presentation { get; }
    public SamusLiquidPhysicsState LiquidPhysics { get; }
    /// <summary>
    /// The same instance is passed to LiquidPhysics in the constructor. Damage that liquid physics
    /// drives and damage read from here go through one object.
    /// </summary>
    public SamusPeriodicDamage PeriodicDamage { get; } = new();
    /// <summary>
    /// Shares SparkCarryover, SpecialColouring and AudioRequests with other members instead of
    /// owning copies.
    /// </summary>
    public SamusShinesparkState Shinespark { get; }
    /// <summary>
    /// One request queue, handed to Shinespark and LiquidPhysics in the constructor, so their sound
    /// requests land in the same place.
    /// </summary>
    internal SuperMetroid.Core.Audio.GameplaySoundRequests AudioRequests { get; }
    /// <summary>
    /// Built on the shared SpecialColouring, like Shinespark and CrystalFlash.
    /// </summary>
    public SamusXrayState Xray { get; }

    // Charging-sound resume bookkeeping.
    public ChargingSoundResumption ChargingSound { get; } = new();
    public SamusArmCannonState ArmCannon { get; }
    public SamusCrystalFlashState CrystalFlash { get; }
    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when
    /// Shinespark, CrystalFlash and Xray are given it. All three colour Samus through this one
    /// object.
    /// </summary>
    public SamusSpecialColouring SpecialColouring { get; } = new();
    public SamusDeathSequenceState DeathSequence { get; } = new();
    public SamusDrainedState Drained { get; } = new();

    /// <summary>
    /// ChangePoseWithoutSetup calls Forget on it, so a direct frame placement drops any cue pose
    /// that was pending.
    /// </summary>
    public SuperMetroid.Core.Compatibility.AnimationCuePose<SamusPoseId> CuePose { get; } = new();

    public SamusHealthWarningState HealthWarning { get; } = new();

    // The current and initial poses.
    private SamusPoseId pose = SamusPoseId.FacingRightNormalPose;
    /// <summary>
    /// Every write through the setter also overwrites InitializedPose. A caller that wants to keep
    /// the initialized pose has to save and restore it, as ChangePoseWithoutSetup does.
    /// </summary>
    public SamusPoseId Pose
    {
        get => pose;
        private set
        {
            pose = value;
            InitializedPose = value;
        }
    }

    /// <summary>
    /// CommitPoseHistory reads the movement type from this pose rather than from Pose. In the
    /// reader constructor it is assigned after Pose, so the stored value wins over the copy the
    /// Pose setter makes.
    /// </summary>
    public SamusPoseId InitializedPose { get; private set; } = SamusPoseId.FacingRightNormalPose;

    public SuperMetroid.Core.Compatibility.PoseTransitionCancellation PoseTransitionCancellation { get; } = new();

    /// <summary>
    /// ChangePoseRestartingIfChanged compares against its PreviousPose, and CommitPoseHistory feeds
    /// it the finished transition.
    /// </summary>
    public SuperMetroid.Core.Samus.Poses.SamusPoseHistoryState PoseHistory { get; } = new();

    /// <summary>
    /// Starts the new pose's animation at the Start place of the animation that AnimationForPose
    /// returns for it.
    /// </summary>
    internal void ChangePose(SuperMetroid.Core.Samus.Poses.SamusPoseId pose)
        => ChangePose(pose, SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.AnimationForPose(pose).Start);

    /// <summary>
    /// Land turns the named place into a concrete frame of the new pose's animation before the
    /// frame-based overload runs.
    /// </summary>
    internal void ChangePose(
        SuperMetroid.Core.Samus.Poses.SamusPoseId pose,
        SuperMetroid.Core.Samus.Poses.SamusAnimationPlace initialFrame)
        => ChangePose(
            pose,
            SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.Land(pose, initialFrame, FramesBeyondAnimation));

    /// <summary>
    /// Pose (and InitializedPose with it) is assigned before StartAnimation runs. Anything
    /// StartAnimation reads from this state therefore already sees the new pose. DelayFrame pairs
    /// the frame with its delay for that pose.
    /// </summary>
    internal void ChangePose(
        SuperMetroid.Core.Samus.Poses.SamusPoseId pose,
        SuperMetroid.Core.Samus.Poses.SamusAnimationFrame initialFrame)
    {
        Pose = pose;
        SuperMetroid.Core.Samus.Drawing.SamusPresentation.StartAnimation(
            this,
            SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.DelayFrame(
                pose,
                initialFrame,
                FramesBeyondAnimation));
    }

    /// <summary>
    /// Only the pose changes. AnimationFrame and AnimationFrameTimer stay as they were, so the old
    /// animation position carries over, and InitializedPose is updated through the Pose setter.
    /// </summary>
    internal void ChangePoseKeepingAnimation(SuperMetroid.Core.Samus.Poses.SamusPoseId pose) => Pose = pose;

    /// <summary>
    /// The comparison is with PoseHistory.PreviousPose, not with the current Pose. For example,
    /// with previous pose A and current pose B, asking for A keeps the running animation and asking
    /// for C restarts it from the start.
    /// </summary>
    internal void ChangePoseRestartingIfChanged(SuperMetroid.Core.Samus.Poses.SamusPoseId pose)
    {
        if (pose == PoseHistory.PreviousPose)
        {
            ChangePoseKeepingAnimation(pose);
            return;
        }

        ChangePose(pose);
    }

    /// <summary>
    /// Sets the frame to the animation's start directly, without StartAnimation. The frame timer
    /// and anything StartAnimation would set up stay untouched.
    /// </summary>
    internal void PlaceInPose(SuperMetroid.Core.Samus.Poses.SamusPoseId pose)
    {
        Pose = pose;
        AnimationFrame = SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.AnimationForPose(pose).Start;
    }

    /// <summary>
    /// Sets pose, frame and timer directly, bypassing StartAnimation.
    /// </summary>
    internal void ChangePoseWithoutSetup(
        SuperMetroid.Core.Samus.Poses.SamusPoseId pose,
        SuperMetroid.Core.Samus.Poses.SamusAnimationFrame frame,
        int timer)
    {
        // The Pose setter overwrites InitializedPose, so its value is kept here and written back
        // right after, leaving InitializedPose as it was before the call.
        var initialized = InitializedPose;
        Pose = pose;
        InitializedPose = initialized;
        // Require checks the frame against the new pose's animation, so a frame from another
        // animation is not stored silently.
        AnimationFrame = SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.AnimationForPose(pose).Require(frame);
        AnimationFrameTimer = WrappingCountdown.Start(timer);
        // A cue pose remembered for the old animation would not apply to a frame placed this way,
        // so it is dropped.
        CuePose.Forget();
    }

    // The animation frame the current pose is on.
    internal SuperMetroid.Core.Samus.Poses.SamusAnimationFrame AnimationFrame { get; set; }
    /// <summary>
    /// Saved and restored as a value (field 7). ChangePoseWithoutSetup is the only place in this
    /// class that sets it during play.
    /// </summary>
    public WrappingCountdown AnimationFrameTimer { get; internal set; }

    /// <summary>
    /// Moves to a named place of the current pose's animation and does not touch the timer.
    /// </summary>
    internal void SetAnimationFrame(SuperMetroid.Core.Samus.Poses.SamusAnimationPlace place)
        => AnimationFrame = SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.Land(
            Pose,
            place,
            FramesBeyondAnimation);

    /// <summary>
    /// Steps to the frame after the current one as Next defines it for this pose. The timer is left
    /// as it is.
    /// </summary>
    internal void AdvanceAnimationFrame()
        => AnimationFrame = SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.Next(
            Pose,
            AnimationFrame,
            FramesBeyondAnimation);

    /// <summary>
    /// Resets only the frame to the animation's start. Unlike ChangePose, it starts no animation
    /// through the presentation.
    /// </summary>
    internal void RestartAnimation()
        => AnimationFrame = SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.AnimationForPose(Pose).Start;

    /// <summary>
    /// Computes without changing state. Target works out where the current frame moves toward the
    /// given target, and DelayFrame pairs that frame with its delay.
    /// </summary>
    internal SuperMetroid.Core.Samus.Poses.SamusAnimationDelayFrame AnimationMovedTo(
        SuperMetroid.Core.Samus.Poses.SamusAnimationFrame target)
        => SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.DelayFrame(
            Pose,
            SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.Target(
                Pose,
                AnimationFrame,
                target,
                FramesBeyondAnimation),
            FramesBeyondAnimation);

    /// <summary>
    /// A read-only preview of the start frame with its delay. Calling it does not restart anything.
    /// </summary>
    internal SuperMetroid.Core.Samus.Poses.SamusAnimationDelayFrame AnimationRestart
        => SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.DelayFrame(
            Pose,
            SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.AnimationForPose(Pose).Start,
            FramesBeyondAnimation);

    /// <summary>
    /// A read-only preview of the frame that AdvanceAnimationFrame would produce, with its delay.
    /// AnimationFrame itself is not advanced.
    /// </summary>
    internal SuperMetroid.Core.Samus.Poses.SamusAnimationDelayFrame AnimationFrameAfterCue
        => SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.DelayFrame(
            Pose,
            SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.Next(
                Pose,
                AnimationFrame,
                FramesBeyondAnimation),
            FramesBeyondAnimation);

    /// <summary>
    /// Two poses count as sharing an animation only when AnimationForPose returns the same object
    /// for both. Equal but distinct objects take the throwing path.
    /// </summary>
    internal SuperMetroid.Core.Samus.Poses.SamusAnimationFrame AnimationFrameOf(
        SuperMetroid.Core.Samus.Poses.SamusPoseId pose)
    {
        // A mismatched pair is an invariant violation, not a defaulted frame.
        if (!ReferenceEquals(
                SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.AnimationForPose(pose),
                SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.AnimationForPose(Pose)))
        {
            throw new System.InvalidOperationException(
                $"Samus's pose {pose} animates by another animation than the one of pose {Pose}, "
                + $"whose frame {AnimationFrame} she is on.");
        }

        // When the animations match, the current frame is valid for the asked pose unchanged, so
        // it is returned without conversion.
        return AnimationFrame;
    }

    /// <summary>
    /// Delegates with the current pose and frame. The exact meaning of reaching a place, as opposed
    /// to passing it, is decided by SamusAnimationDelays.HasReached.
    /// </summary>
    internal bool AnimationHasReached(SuperMetroid.Core.Samus.Poses.SamusAnimationPlace place)
        => SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.HasReached(
            Pose,
            AnimationFrame,
            place,
            FramesBeyondAnimation);

    /// <summary>
    /// Like AnimationHasReached but answered by SamusAnimationDelays.HasPassed, using the same
    /// current pose, frame and FramesBeyondAnimation.
    /// </summary>
    internal bool AnimationHasPassed(SuperMetroid.Core.Samus.Poses.SamusAnimationPlace place)
        => SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.HasPassed(
            Pose,
            AnimationFrame,
            place,
            FramesBeyondAnimation);

    /// <summary>
    /// The asked frame goes through Require for the current pose's animation before the comparison.
    /// A frame from another animation is checked there instead of being compared blindly.
    /// </summary>
    internal bool AnimationIsAt(SuperMetroid.Core.Samus.Poses.SamusAnimationFrame frame)
        => AnimationFrame
            == SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.AnimationForPose(Pose).Require(frame);

    /// <summary>
    /// Readable form of the current frame as segment plus frame number, used in the RunStrideFrame
    /// error message.
    /// </summary>
    internal string AnimationFrameName
        => $"{AnimationFrame.Segment} frame {AnimationFrame.Frame}";

    /// <summary>
    /// Compares with the concrete frame that Land resolves for the place under the current pose, so
    /// a place and a frame can be tested the same way.
    /// </summary>
    internal bool AnimationIsOn(SuperMetroid.Core.Samus.Poses.SamusAnimationPlace place)
        => AnimationFrame
            == SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.Land(Pose, place, FramesBeyondAnimation);

    /// <summary>
    /// Returns the current frame only while it lies in the Run segment and throws otherwise.
    /// Callers can rely on the result being a run-stride frame.
    /// </summary>
    internal SuperMetroid.Core.Samus.Poses.SamusAnimationFrame RunStrideFrame
    {
        get
        {
            if (AnimationFrame.Segment != SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentName.Run)
                throw new System.InvalidOperationException(
                    "Samus's animation frame " + AnimationFrameName + " is not on the run's stride.");
            return AnimationFrame;
        }
    }

    // The energy fraction carried by Samus's periodic heat damage.
    internal SuperMetroid.Core.Compatibility.PeriodicDamageEnergyFraction EnergyFraction { get; set; }

    /// <summary>
    /// Subtracts the whole part of the damage and takes one more point when the stored fraction
    /// borrows. For example, with Health 50 and a hit of 2 whole energy that borrows, remaining is
    /// 47: Health becomes 47 and the fraction moves on with After.
    /// </summary>
    internal void TakeFractionalEnergyDamage(SuperMetroid.Core.Compatibility.EnergyAmount damage)
    {
        bool borrows = EnergyFraction.Borrows(damage);
        // The borrow check uses the fraction held before this hit, so it has to run before
        // EnergyFraction is updated below.
        int remaining = Health - damage.WholeEnergy - (borrows ? 1 : 0);

        // Carry only when the health test accepts the hit: death clears the memory.
        if (remaining < 0)
        {
            EnergyFraction = SuperMetroid.Core.Compatibility.PeriodicDamageEnergyFraction.None;
            Health = 0;
        }
        else
        {
            EnergyFraction = EnergyFraction.After(damage);
            Health = remaining;
        }
    }
    /// <summary>
    /// The ammunition, energy and reserve counts below are plain settable values. Nothing here
    /// checks a count against its maximum, and Inventory bundles all of them with the equipment
    /// flags.
    /// </summary>
    public int ReserveEnergy { get; set; }
    public int MaxReserveEnergy { get; set; }
    public ReserveTankMode ReserveTankMode { get; set; }
    public int Missiles { get; set; }
    public int MaxMissiles { get; set; }
    public int SuperMissiles { get; set; }
    public int MaxSuperMissiles { get; set; }
    public int PowerBombs { get; set; }
    public int MaxPowerBombs { get; set; }
    /// <summary>
    /// Saved as an enum (field 34). SelectBeam is the helper here that resets it together with
    /// AutoCancelledItem.
    /// </summary>
    public HudItem SelectedHudItem { get; set; }
    /// <summary>
    /// Null means no item is held as auto-cancelled. SelectBeam clears it whenever the beam is
    /// selected.
    /// </summary>
    public HudItem? AutoCancelledItem { get; set; }

    // Selects the beam and clears any auto-cancelled item.
    public void SelectBeam()
    {
        SelectedHudItem = HudItem.Beam;
        AutoCancelledItem = null;
    }

    /// <summary>
    /// Equipped and collected beams are separate flag sets and are registered as flag enums for
    /// saving. This class does not check that equipped beams are a subset of collected ones.
    /// </summary>
    public SamusBeamFlags EquippedBeams { get; set; }
    public SamusBeamFlags CollectedBeams { get; set; }
    internal BeamChargeState BeamCharge { get; }
    /// <summary>
    /// Within this class it only becomes true through EnableHyperBeam or a restore. Nothing here
    /// sets it back to false.
    /// </summary>
    public bool HyperBeamEnabled { get; private set; }

    public void EnableHyperBeam()
        => HyperBeamEnabled = true;

    /// <summary>
    /// A new state starts the countdown at UpdateCountdown.Lasting(192). A restored state takes the
    /// stored countdown instead.
    /// </summary>
    public UpdateCountdown BombSpreadCharge { get; set; } = UpdateCountdown.Lasting(192);
    public SamusEquipmentFlags EquippedItems { get; set; }
    public SamusEquipmentFlags CollectedItems { get; set; }
    // The metroid attachment palette state.
    public SamusMetroidAttachmentShade MetroidAttachmentShade { get; internal set; }

    /// <summary>
    /// Null means no bounce is in progress. It is saved through Write but left out of the visitor
    /// walk.
    /// </summary>
    public SamusBallBounce? MorphBallBounceState { get; set; }

    /// <summary>
    /// Null when no bomb jump is active. Like MorphBallBounceState it is saved but not visited as a
    /// child.
    /// </summary>
    public SamusBombJump? BombJump { get; set; }
    public SamusBombJumpPhase BombJumpPhase { get; set; }
    public bool BombJumpPoseInputLocked { get; set; }

    /// <summary>
    /// Starts as SamusKnockback.None. RequestKnockback sets timers and direction only, so this
    /// value has to be set separately.
    /// </summary>
    public SamusKnockback Knockback { get; set; } = SamusKnockback.None;
    public SuperMetroid.Core.Samus.Movement.KnockbackHorizontalDirection KnockbackXDirection { get; set; }
    /// <summary>
    /// Taken from the compatibility object in the constructor, so this count is shared with
    /// whatever else holds that same object.
    /// </summary>
    public SharedHurtFlashCount HurtFlash { get; }
    public WrappingCountdown InvincibilityTimer { get; set; }
    /// <summary>
    /// True only when both conditions hold. While the knockback hold is still counting down this
    /// stays false, whatever Knockback says.
    /// </summary>
    public bool HasNoKnockback => KnockbackHold.IsOver && Knockback is SamusKnockback.NoKnockback;

    /// <summary>
    /// Ends invincibility and the knockback hold at once. Knockback and KnockbackXDirection are
    /// left as they were.
    /// </summary>
    public void ClearHurtTimers()
    {
        InvincibilityTimer = WrappingCountdown.Start(0);
        KnockbackHold = UpdateCountdown.Ended();
    }

    /// <summary>
    /// Starts both countdowns and records the push direction in one step. The kind of knockback in
    /// Knockback is not changed here.
    /// </summary>
    public void RequestKnockback(
        int invincibilityUpdates,
        int knockbackUpdates,
        SuperMetroid.Core.Samus.Movement.KnockbackHorizontalDirection direction)
    {
        InvincibilityTimer = WrappingCountdown.Start(invincibilityUpdates);
        KnockbackHold = UpdateCountdown.For(knockbackUpdates);
        KnockbackXDirection = direction;
    }

    // The wrapping invincibility countdown stops at zero.
    public void DecrementHurtTimers()
    {
        InvincibilityTimer = InvincibilityTimer.DecrementToZero();
        KnockbackHold.Step();
    }
    // Knockback hold countdown.
    public UpdateCountdown KnockbackHold { get; set; } = UpdateCountdown.Ended();

    /// <summary>
    /// Built from the same artwork binding as ArmCannon and Presentation.
    /// </summary>
    public SamusGrappleState Grapple { get; }
    public SamusVisorShadeState VisorShades { get; } = new();

    // Animation-frame duration controls.
    internal SuperMetroid.Core.Compatibility.FramesBeyondAnimation<
            SuperMetroid.Core.Samus.Poses.SamusAnimationName,
            SuperMetroid.Core.Samus.Poses.SamusAnimationFrame,
            SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName,
            SuperMetroid.Core.Samus.Poses.SamusPoseAnimationStep>
        FramesBeyondAnimation { get; }
    /// <summary>
    /// The animation step for the current pose and frame, computed fresh on each read.
    /// </summary>
    internal SuperMetroid.Core.Samus.Poses.SamusPoseAnimationStep AnimationStep
        => SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.StepFor(
            Pose,
            AnimationFrame,
            FramesBeyondAnimation);

    /// <summary>
    /// Owns position, radius, velocity and acceleration. Position below and the collision helpers
    /// read and write through it.
    /// </summary>
    public SamusKinematicsState Kinematics { get; }

    // Corrections to the previous position that the next movement is handed.
    public SamusPreviousPositionCorrections PreviousPositionCorrections { get; } = new();

    /// <summary>
    /// Shares the compatibility EscapeAndDrainCount with CrystalFlash and with the
    /// EscapeAndDrainCount property.
    /// </summary>
    public SamusDraygonGrabbedState DraygonGrabbed { get; }
    public SamusCeresRidleyEjectionState CeresRidleyEjection { get; } = new();
    /// <summary>
    /// The one artwork binding, also passed to Grapple, ArmCannon and Presentation in the
    /// constructor.
    /// </summary>
    public SamusArtworkBinding Artwork { get; }

    /// <summary>
    /// A new state starts at 99 for current, previous-for-hurt-check and maximum health.
    /// TakeFractionalEnergyDamage never lets Health fall below 0.
    /// </summary>
    public int Health { get; set; } = 99;
    public int PreviousHealthForHurtCheck { get; set; } = 99;
    public int MaxHealth { get; set; } = 99;

    public SuperMetroid.Core.Compatibility.TransitionShot<SamusTransitionShot> TransitionShot { get; } = new();

    /// <summary>
    /// The order of steps matters. Each Ensure.NotNull runs before its argument is used, and
    /// AudioRequests, SpecialColouring and Presentation exist before the sub-states that take them.
    /// </summary>
    internal SamusState(
        SuperMetroid.Core.Audio.GameplaySoundRequests audioRequests,
        SuperMetroid.Core.Compatibility.FramesBeyondAnimation<
            SuperMetroid.Core.Samus.Poses.SamusAnimationName,
            SuperMetroid.Core.Samus.Poses.SamusAnimationFrame,
            SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName,
            SuperMetroid.Core.Samus.Poses.SamusPoseAnimationStep> framesBeyondAnimation,
        UnauthoredBoostCadence unauthoredBoostCadence,
        SamusCompatibility compatibility,
        BeamChargeState beamCharge,
        SamusArtworkBinding artwork)
    {
        // Ensure.NotNull returns its argument, so checking and storing happen in one step.
        AudioRequests = Ensure.NotNull(audioRequests, nameof(audioRequests));
        BeamCharge = Ensure.NotNull(beamCharge, nameof(beamCharge));
        Artwork = Ensure.NotNull(artwork, nameof(artwork));
        // artwork was checked on the line above, so Grapple and ArmCannon receive a value that has
        // already passed the null check.
        Grapple = new SamusGrappleState(artwork);
        ArmCannon = new SamusArmCannonState(artwork);
        FramesBeyondAnimation = Ensure.NotNull(framesBeyondAnimation, nameof(framesBeyondAnimation));
        UnauthoredBoostCadence = Ensure.NotNull(unauthoredBoostCadence, nameof(unauthoredBoostCadence));
        // The result is discarded on purpose. The call only checks compatibility before any of its
        // members are read below.
        Ensure.NotNull(compatibility, nameof(compatibility));
        // The object initializer sets every speed field explicitly, so a new state does not depend
        // on SamusHorizontalSpeedState's own defaults.
        HorizontalSpeed = new SamusHorizontalSpeedState(compatibility)
        {
            BaseSpeed = default,
            ExtraRunSpeed = default,
            HasRunningMomentum = false,
            SpeedBoostCounter = SamusSpeedBoostCounter.NotBuilding,
            EchoSoundPlaying = false,
            BodyAttack = SamusBodyAttack.None,
            SlowdownLevel = 0,
            AccelerationMode = SamusAccelerationMode.Accelerating,
        };
        // These objects come straight from compatibility and are not copied, so each is shared
        // with the sub-states built below from the same members.
        ProjectileInheritance = compatibility.LaunchInheritance;
        SparkCarryover = compatibility.SparkCarryover;
        EscapeAndDrainCount = compatibility.EscapeAndDrainCount;
        HurtFlash = compatibility.HurtFlash;
        // Shinespark gets the same SparkCarryover stored above, plus the shared colouring and
        // sound queue.
        Shinespark = new SamusShinesparkState(
            compatibility.SparkCarryover,
            compatibility.CrashOrbitTravel,
            SpecialColouring,
            AudioRequests);
        // CrystalFlash and DraygonGrabbed both receive compatibility.EscapeAndDrainCount, so they
        // work on one shared count.
        CrystalFlash = new SamusCrystalFlashState(compatibility.EscapeAndDrainCount, SpecialColouring);
        Xray = new SamusXrayState(SpecialColouring);
        DraygonGrabbed = new SamusDraygonGrabbedState(compatibility.EscapeAndDrainCount);
        Presentation = new SamusPresentation(artwork);
        // Needs Presentation.Particles and PeriodicDamage, which is why Presentation is built
        // first and PeriodicDamage is a field initializer.
        LiquidPhysics = new SamusLiquidPhysicsState(
            compatibility.EffectWaits,
            Presentation.Particles,
            AudioRequests,
            PeriodicDamage);
        Kinematics = new SamusKinematicsState();
    }

    // The last vertical collision result: landed, wall jump, falling, or falling after a ceiling hit.
    public SamusVerticalCollisionResult SolidVerticalCollisionResult { get; internal set; }

    /// <summary>
    /// A landing always records Landed. A move without a landing records Falling, unless a wall
    /// jump is already recorded; in that case WallJump survives the downward move.
    /// </summary>
    internal void LeaveDownwardMoveResult(bool landed)
    {
        if (landed)
        {
            SolidVerticalCollisionResult = SamusVerticalCollisionResult.Landed;
            return;
        }
        if (SolidVerticalCollisionResult != SamusVerticalCollisionResult.WallJump)
            SolidVerticalCollisionResult = SamusVerticalCollisionResult.Falling;
    }

    /// <summary>
    /// Unlike the downward case, this always overwrites, so a recorded WallJump is replaced by None
    /// or FallingAfterCeilingHit.
    /// </summary>
    internal void LeaveUpwardMoveResult(bool hitCeiling)
        => SolidVerticalCollisionResult = hitCeiling
            ? SamusVerticalCollisionResult.FallingAfterCeilingHit
            : SamusVerticalCollisionResult.None;

    internal void LeaveWallJumpResult()
        => SolidVerticalCollisionResult = SamusVerticalCollisionResult.WallJump;

    internal void ForgetVerticalCollisionResult()
        => SolidVerticalCollisionResult = SamusVerticalCollisionResult.None;

    /// <summary>
    /// Forwards to Kinematics.Position. There is no separate copy to keep in sync.
    /// </summary>
    public FixedPosition<RoomPixels> Position
    {
        get => Kinematics.Position;
        set => Kinematics.Position = value;
    }
    /// <summary>
    /// Taken from compatibility and saved as a child node, field 62.
    /// </summary>
    public ProjectileLaunchInheritance ProjectileInheritance { get; }
    internal UnauthoredBoostCadence UnauthoredBoostCadence { get; }

    /// <summary>
    /// The same instance Shinespark was built with, exposed for the rest of the state.
    /// </summary>
    internal SuitPickupSparkCarryover<SamusSuitPickupStage> SparkCarryover { get; }
    internal SharedEscapeAndDrainCount<SamusSuitPickupStage> EscapeAndDrainCount { get; }

    /// <summary>
    /// Decides whether Samus may grow into targetPose. centerAdjustment is the vertical shift to
    /// apply to her centre; negative is up. Enemies are probed first and blocks second. The probes
    /// may change the Y fraction, vertical speed and Y acceleration in Kinematics, but never the
    /// whole-pixel Y.
    /// </summary>
    internal LargerPoseCollisionOutcome ResolveLargerPoseCollision(
        SamusTerrain terrain,
        SamusPoseId targetPose,
        int frameCounter,
        out int centerAdjustment)
    {
        // Used when both sides are blocked. A current Y radius of 8 or more falls back to a
        // crouch; a smaller one keeps the source pose.
        LargerPoseCollisionOutcome BothSides()
            => Kinematics.Radius.Y >= 8
                ? LargerPoseCollisionOutcome.CrouchFallback
                : LargerPoseCollisionOutcome.RetainSource;

        // Probes for enemies with the given Y radius and then copies the probe's Y fraction back
        // into Kinematics.Position. Every enemy probe therefore leaves that fraction changed.
        SolidEnemyCollisionResult ProbeEnemy(SamusCollisionDirection direction, int distance, int radius)
        {
            var probe = Kinematics.CreateCollisionProbe();
            probe.Radius = probe.Radius.WithY(radius);
            var result = SamusSolidEnemyCollision.Probe(
                probe,
                probe.InteractiveEnemies,
                direction,
                UnsignedSixteenSixteen.FromWholePixels(distance));
            Kinematics.Position = Kinematics.Position.WithFractionY(probe.Position.Y.FractionOfPixel);
            return result;
        }

        int targetRadius = SamusPoseMetadata.ReadPoseYRadius(targetPose);
        // A target that is not taller needs no room. Equal or smaller radii are allowed at once
        // with no adjustment.
        if (targetRadius <= Kinematics.Radius.Y)
        {
            centerAdjustment = 0;
            return LargerPoseCollisionOutcome.Allowed;
        }

        // For example, a current radius of 8 and a target of 16 give a growth of 8 pixels to find
        // on each side.
        int growth = targetRadius - Kinematics.Radius.Y;
        var enemyAbove = ProbeEnemy(SamusCollisionDirection.Up, growth, Kinematics.Radius.Y);
        var enemyBelow = ProbeEnemy(SamusCollisionDirection.Down, growth, Kinematics.Radius.Y);
        int enemyAdjustment = 0;
        // Only when exactly one side has an enemy: that side's contact distance is subtracted from
        // growth, and the other side is probed for the rest with the target radius.
        if (enemyAbove.Collided != enemyBelow.Collided)
        {
            bool blockedAbove = enemyAbove.Collided;
            int remaining = growth - (blockedAbove ? enemyAbove.Distance : enemyBelow.Distance);
            var opposite = ProbeEnemy(
                blockedAbove ? SamusCollisionDirection.Down : SamusCollisionDirection.Up,
                remaining,
                targetRadius);
            // Enemies on both the near and the far side leave no room, so the source pose is kept.
            if (opposite.Collided)
            {
                centerAdjustment = 0;
                return LargerPoseCollisionOutcome.RetainSource;
            }
            // The free distance on the far side becomes a shift toward that side. With
            // blockedAbove it is signed downward; otherwise upward.
            enemyAdjustment = TowardDirection.Toward(
                opposite.Distance,
                blockedAbove ? VerticalDirection.Down : VerticalDirection.Up);
        }

        // Negative displacement probes upward and positive probes downward, matching the sign of
        // centerAdjustment. Each probe recomputes IsDue from the same frameCounter, so all of them
        // in one call scan in the same direction.
        var blockAbove = ProbeChangedPoseVertical(
            terrain,
            SignedSixteenSixteen.FromWholePixels(-growth),
            SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(frameCounter),
            targetPose);
        var blockBelow = ProbeChangedPoseVertical(
            terrain,
            SignedSixteenSixteen.FromWholePixels(growth),
            SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(frameCounter),
            targetPose);
        // Blocks on both sides give no shift to try, so the outcome depends only on the current
        // radius.
        if (blockAbove.Collided && blockBelow.Collided)
        {
            centerAdjustment = 0;
            return BothSides();
        }

        centerAdjustment = 0;
        // A block below: the shift is the part of the growth the block refused, turned upward. For
        // example, growth 8 with 3 pixels accepted gives centerAdjustment -5. The shifted position
        // is probed again, and a hit there keeps the source pose.
        if (blockBelow.Collided)
        {
            int accepted = System.Math.Max(0, blockBelow.AcceptedDisplacement.WholePixels);
            centerAdjustment = -(growth - accepted);
            if (ProbeChangedPoseVertical(
                    terrain,
                    SignedSixteenSixteen.FromWholePixels(centerAdjustment),
                    SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(frameCounter),
                    targetPose).Collided)
                return LargerPoseCollisionOutcome.RetainSource;
            // An enemy above makes the upward shift impossible, so this is handled as if both
            // sides were blocked.
            if (enemyAbove.Collided)
                return BothSides();
        }
        else if (blockAbove.Collided)
        {
            // The mirror case for a block above. Accepted is read from the negated upward
            // displacement. For example, growth 8 with 3 accepted gives a downward shift of 5,
            // which is probed again.
            int accepted = System.Math.Max(0, -blockAbove.AcceptedDisplacement.WholePixels);
            centerAdjustment = growth - accepted;
            if (ProbeChangedPoseVertical(
                    terrain,
                    SignedSixteenSixteen.FromWholePixels(centerAdjustment),
                    SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(frameCounter),
                    targetPose).Collided)
                return LargerPoseCollisionOutcome.RetainSource;
            if (enemyBelow.Collided)
                return BothSides();
        }
        else
        {
            // No blocks: enemies on both sides count as blocked, otherwise the enemy-derived shift
            // from above is used. Only in this branch does enemyAdjustment reach the result.
            if (enemyAbove.Collided && enemyBelow.Collided)
                return BothSides();
            centerAdjustment = enemyAdjustment;
        }

        // Only when some probe collided is the corrected previous Y recorded: the current whole Y
        // plus the shift. Unobstructed growth leaves the corrections untouched.
        if (blockAbove.Collided || blockBelow.Collided || enemyAbove.Collided || enemyBelow.Collided)
            WritePreviousYPosition(Kinematics.Position.Y.Whole + centerAdjustment);
        return LargerPoseCollisionOutcome.Allowed;
    }

    /// <summary>
    /// Probes a vertical move of the given displacement for the target pose against blocks. Long
    /// moves are checked in two steps.
    /// </summary>
    internal BlockMoveResult ProbeChangedPoseVertical(
        SamusTerrain terrain,
        SignedSixteenSixteen displacement,
        bool scanLeftToRight,
        SamusPoseId targetPose)
    {
        // After every probe the vertical speed and Y acceleration are copied back into Kinematics.
        // The Y fraction is copied only when the probe collided.
        BlockMoveResult Probe(SignedSixteenSixteen amount)
        {
            var probe = Kinematics.CreateCollisionProbe();
            var result = SamusBlockCollision.ProbeChangedPoseVertical(
                terrain,
                probe,
                this,
                targetPose,
                amount,
                scanLeftToRight);
            Kinematics.VerticalVelocity = Kinematics.VerticalVelocity.WithSpeed(probe.VerticalVelocity.Speed);
            Kinematics.YAcceleration = probe.YAcceleration;
            if (result.Collided)
                Kinematics.Position = Kinematics.Position.WithFractionY(probe.Position.Y.FractionOfPixel);
            return result;
        }

        int wholePixels = displacement.WholePixels;
        // With a displacement of 8 whole pixels or more in either direction, a shorter step at
        // BlockStepCentre of that distance is probed first. A hit there is returned without trying
        // the full move.
        if (System.Math.Abs(wholePixels) >= 8)
        {
            var firstStep = Probe(
                SignedSixteenSixteen.FromWholePixels(RoomGridConversions.BlockStepCentre(wholePixels)));
            if (firstStep.Collided)
                return firstStep;
        }
        // Also the only probe for displacements under 8 pixels, and the second probe when the
        // first step was clear.
        return Probe(displacement);
    }

    /// <summary>
    /// Falls back to the crouch pose facing the same way. It does nothing when the source pose is
    /// already that crouch.
    /// </summary>
    internal void ApplyPoseChangeCollisionCrouchFallback(SamusPoseId sourcePose)
    {
        int currentRadius = Kinematics.Radius.Y;
        SamusPoseId crouchPose = SamusPoseMetadata.IsFacing(this, SamusFacingDirection.Left)
            ? SamusPoseId.CrouchingLeftPose
            : SamusPoseId.CrouchingRightPose;
        if (sourcePose == crouchPose)
            return;

        int crouchRadius = SamusPoseMetadata.ReadPoseYRadius(crouchPose);
        // Only a smaller current radius is handled. Y moves up by the difference and the previous
        // Y is corrected to match. For example, a current radius of 5 and a crouch radius of 16
        // move Y up by 11 pixels.
        if (currentRadius < crouchRadius)
        {
            Kinematics.Position = Kinematics.Position.WithWholeY(
                Kinematics.Position.Y.Whole - (crouchRadius - currentRadius));
            WritePreviousYPosition(Kinematics.Position.Y.Whole);
        }
        // The pose change comes after the position fix, and ChangePose restarts the crouch
        // animation from its start.
        ChangePose(crouchPose);
    }

    internal void WritePreviousXPosition(int xPosition)
        => PreviousPositionCorrections.WriteX(xPosition);

    /// <summary>
    /// Moves the centre by the change in radius so the bottom edge stays where it was. For example,
    /// shrinking from radius 16 to 8 gives a shift of 8, and Y + 8 + 8 equals the old Y + 16. The
    /// recorded corrections are shifted by the same amount.
    /// </summary>
    internal void AlignBottomAfterPoseChange(int previousRadius, int targetRadius)
    {
        int shift = previousRadius - targetRadius;
        Position += new Offset16<RoomPixels>(0, shift);
        PreviousPositionCorrections.ShiftFeet(shift);
    }

    internal void WritePreviousYPosition(int correctedY)
        => PreviousPositionCorrections.WriteY(correctedY);

    /// <summary>
    /// Returns the previous position with the recorded corrections applied, as a whole-pixel
    /// position.
    /// </summary>
    internal Position16<RoomPixels> PeekPreviousPosition(FixedPosition<RoomPixels> previous)
        => PreviousPositionCorrections.Peek(previous);

    /// <summary>
    /// Passes the previous position through the recorded corrections and returns the result as a
    /// fixed-point position.
    /// </summary>
    internal FixedPosition<RoomPixels> ApplyPreviousPositionWrites(FixedPosition<RoomPixels> previous)
        => PreviousPositionCorrections.HandOver(previous);

    /// <summary>
    /// A new snapshot is built on every read, so changing the returned value does not affect this
    /// state until it is assigned back.
    /// </summary>
    internal SamusInventory Inventory
    {
        // The arguments are positional and several are plain ints. Their order has to match
        // SamusInventory's constructor parameters, or same-typed counts such as reserve and
        // maximum reserve would swap without a compile error.
        get => new SamusInventory(
            EquippedItems,
            CollectedItems,
            EquippedBeams,
            CollectedBeams,
            ReserveTankMode,
            Health,
            MaxHealth,
            Missiles,
            MaxMissiles,
            SuperMissiles,
            MaxSuperMissiles,
            PowerBombs,
            MaxPowerBombs,
            MaxReserveEnergy,
            ReserveEnergy);
        // Copies all 15 values back. Selected HUD item, hyper beam, energy fraction and the other
        // state fields are not part of the inventory and stay unchanged.
        set
        {
            EquippedItems = value.EquippedItems;
            CollectedItems = value.CollectedItems;
            EquippedBeams = value.EquippedBeams;
            CollectedBeams = value.CollectedBeams;
            ReserveTankMode = value.ReserveMode;
            Health = value.Health;
            MaxHealth = value.MaxHealth;
            Missiles = value.Missiles;
            MaxMissiles = value.MaxMissiles;
            SuperMissiles = value.SuperMissiles;
            MaxSuperMissiles = value.MaxSuperMissiles;
            PowerBombs = value.PowerBombs;
            MaxPowerBombs = value.MaxPowerBombs;
            MaxReserveEnergy = value.MaxReserveEnergy;
            ReserveEnergy = value.ReserveEnergy;
        }
    }

    // Switches between morph ball and spring ball when the equipped items no longer match the ball form.
    public void ReconcilePauseBallEquipment()
    {
        // Only the spring-ball flag among the equipped items decides the target form.
        bool springBallEquipped = SamusEquipmentFlagExtensions.HasAny(EquippedItems, SamusEquipmentFlags.SpringBall);
        SamusMovementType movement = SamusPoseMetadata.ReadMovementType(this);
        // Only ground or falling morph-ball movement converts to spring ball. A spring ball
        // converts back from any of its three movement types. Every other movement type returns
        // without a change.
        bool becomesSpringBall = springBallEquipped
            && (movement == SamusMovementType.MorphBallGround || movement == SamusMovementType.MorphBallFalling);
        bool becomesMorphBall = !springBallEquipped
            && (movement == SamusMovementType.SpringBallGround
                || movement == SamusMovementType.SpringBallInAir
                || movement == SamusMovementType.SpringBallFalling);
        if (!becomesSpringBall && !becomesMorphBall)
            return;

        bool facingLeft = SamusPoseMetadata.IsFacing(this, SamusFacingDirection.Left);
        SamusPoseId ballPose = becomesSpringBall
            ? (facingLeft ? SamusPoseId.SpringBallGroundLeftPose : SamusPoseId.SpringBallGroundRightPose)
            : (facingLeft ? SamusPoseId.MorphBallGroundLeftPose : SamusPoseId.MorphBallGroundRightPose);
        // Both conversions land in the ground pose facing the same way, whether Samus was on the
        // ground or in the air before.
        ChangePose(ballPose);
        // Runs after ChangePose so the collision radii are read for the new ball pose.
        SamusPoseMetadata.RefreshCollisionRadii(this);
    }

    /// <summary>
    /// Records the current Pose together with the movement type of InitializedPose. The two can
    /// differ after ChangePoseWithoutSetup.
    /// </summary>
    internal void CommitPoseHistory()
        => PoseHistory.CommitTransition(Pose, SamusPoseMetadata.ReadMovementType(InitializedPose));

    /// <summary>
    /// The save entry point registered in __StateRegister. It writes only this class's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_SamusState(IStateGraphWriter __writer)
        => __StateWriteOwn_SuperMetroid_Core_Samus_SamusState(__writer);

    private void __StateWriteOwn_SuperMetroid_Core_Samus_SamusState(IStateGraphWriter __writer)
    {
        // The declared count must equal the number of Field calls below, 0 through 69. The order
        // must match the reader constructor exactly, because each value is read back in the order
        // it was written.
        __writer.Fields(70);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_0);
        __writer.Write(Control);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_1);
        __writer.Write(InputSnapshot);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_2);
        __writer.Write(Presentation);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_3);
        __writer.WriteEnum<SuperMetroid.Core.Samus.Poses.SamusPoseId>(Pose);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_4);
        __writer.WriteEnum<SuperMetroid.Core.Samus.Poses.SamusPoseId>(InitializedPose);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_5);
        __writer.Write(PoseTransitionCancellation);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_6);
        // Saved with WriteValue, unlike nested nodes, and read back with Read in the reader
        // constructor.
        __writer.WriteValue<SuperMetroid.Core.Samus.Poses.SamusAnimationFrame>(AnimationFrame);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_7);
        __writer.WriteValue<SuperMetroid.Core.Compatibility.WrappingCountdown>(AnimationFrameTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_8);
        __writer.WriteScalar<int>(ExtraAnimationDelay);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_9);
        __writer.Write(HorizontalSpeed);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_10);
        __writer.Write(LiquidPhysics);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_11);
        __writer.Write(PeriodicDamage);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_12);
        __writer.Write(Shinespark);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_13);
        __writer.Write(AudioRequests);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_14);
        __writer.Write(CrystalFlash);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_15);
        __writer.Write(Xray);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_16);
        __writer.Write(SpecialColouring);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_17);
        __writer.Write(DeathSequence);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_18);
        __writer.Write(Drained);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_19);
        __writer.Write(DraygonGrabbed);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_20);
        __writer.Write(CeresRidleyEjection);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_21);
        __writer.WriteScalar<int>(Health);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_22);
        __writer.WriteScalar<int>(PreviousHealthForHurtCheck);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_23);
        __writer.WriteValue<SuperMetroid.Core.Compatibility.PeriodicDamageEnergyFraction>(EnergyFraction);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_24);
        __writer.WriteScalar<int>(MaxHealth);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_25);
        __writer.WriteScalar<int>(ReserveEnergy);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_26);
        __writer.WriteScalar<int>(MaxReserveEnergy);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_27);
        __writer.WriteEnum<SuperMetroid.Core.Progression.ReserveTankMode>(ReserveTankMode);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_28);
        __writer.WriteScalar<int>(Missiles);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_29);
        __writer.WriteScalar<int>(MaxMissiles);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_30);
        __writer.WriteScalar<int>(SuperMissiles);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_31);
        __writer.WriteScalar<int>(MaxSuperMissiles);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_32);
        __writer.WriteScalar<int>(PowerBombs);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_33);
        __writer.WriteScalar<int>(MaxPowerBombs);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_34);
        __writer.WriteEnum<HudItem>(SelectedHudItem);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_35);
        // A nullable HUD item is written with Write and read as a Nullable<HudItem>, so null
        // round-trips as no auto-cancelled item.
        __writer.Write(AutoCancelledItem);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_36);
        __writer.WriteEnum<SuperMetroid.Core.Progression.SamusBeamFlags>(EquippedBeams);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_37);
        __writer.WriteEnum<SuperMetroid.Core.Progression.SamusBeamFlags>(CollectedBeams);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_38);
        __writer.Write(BeamCharge);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_39);
        __writer.Write(BombSpreadCharge);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_40);
        __writer.Write(TransitionShot);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_41);
        __writer.WriteScalar<bool>(HyperBeamEnabled);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_42);
        __writer.WriteEnum<SuperMetroid.Core.Progression.SamusEquipmentFlags>(EquippedItems);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_43);
        __writer.WriteEnum<SuperMetroid.Core.Progression.SamusEquipmentFlags>(CollectedItems);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_44);
        __writer.WriteEnum<SamusMetroidAttachmentShade>(MetroidAttachmentShade);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_45);
        __writer.Write(MorphBallBounceState);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_46);
        __writer.Write(BombJump);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_47);
        __writer.Write(BombJumpPhase);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_48);
        __writer.WriteScalar<bool>(BombJumpPoseInputLocked);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_49);
        __writer.Write(Knockback);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_50);
        __writer.WriteEnum<SuperMetroid.Core.Samus.Movement.KnockbackHorizontalDirection>(KnockbackXDirection);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_51);
        __writer.Write(HurtFlash);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_52);
        __writer.Write(ChargingSound);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_53);
        __writer.WriteValue<SuperMetroid.Core.Compatibility.WrappingCountdown>(InvincibilityTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_54);
        __writer.Write(KnockbackHold);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_55);
        __writer.Write(Grapple);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_56);
        __writer.Write(ArmCannon);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_57);
        __writer.Write(Artwork);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_58);
        __writer.Write(VisorShades);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_59);
        // FramesBeyondAnimation and the compatibility-derived objects after it are saved as well.
        // A restored state keeps them instead of getting them from a constructor argument.
        __writer.Write(FramesBeyondAnimation);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_60);
        __writer.Write(CuePose);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_61);
        __writer.Write(Kinematics);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_62);
        __writer.Write(ProjectileInheritance);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_63);
        __writer.Write(SparkCarryover);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_64);
        __writer.Write(EscapeAndDrainCount);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_65);
        __writer.Write(UnauthoredBoostCadence);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_66);
        __writer.WriteEnum<SuperMetroid.Core.Samus.Movement.SamusVerticalCollisionResult>(SolidVerticalCollisionResult);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_67);
        __writer.Write(PreviousPositionCorrections);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_68);
        __writer.Write(HealthWarning);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusState_69);
        __writer.Write(PoseHistory);
    }

    /// <summary>
    /// Visits the nested nodes as children and skips scalars, enums and WriteValue values. The
    /// three nullable members AutoCancelledItem, MorphBallBounceState and BombJump are skipped too,
    /// even though they are written with Write.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Samus_SamusState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_0, Control);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_1, InputSnapshot);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_2, Presentation);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_5, PoseTransitionCancellation);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_9, HorizontalSpeed);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_10, LiquidPhysics);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_11, PeriodicDamage);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_12, Shinespark);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_13, AudioRequests);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_14, CrystalFlash);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_15, Xray);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_16, SpecialColouring);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_17, DeathSequence);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_18, Drained);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_19, DraygonGrabbed);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_20, CeresRidleyEjection);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_38, BeamCharge);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_39, BombSpreadCharge);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_40, TransitionShot);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_47, BombJumpPhase);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_49, Knockback);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_51, HurtFlash);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_52, ChargingSound);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_54, KnockbackHold);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_55, Grapple);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_56, ArmCannon);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_57, Artwork);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_58, VisorShades);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_59, FramesBeyondAnimation);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_60, CuePose);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_61, Kinematics);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_62, ProjectileInheritance);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_63, SparkCarryover);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_64, EscapeAndDrainCount);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_65, UnauthoredBoostCadence);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_67, PreviousPositionCorrections);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_68, HealthWarning);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusState_69, PoseHistory);
    }

    /// <summary>
    /// The visitor entry point registered in __StateRegister. It walks only this class's own
    /// children.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Samus_SamusState(IStateGraphVisitor __visitor)
        => __StateVisitOwn_SuperMetroid_Core_Samus_SamusState(__visitor);

    /// <summary>
    /// Used only by the reader factory in __StateRegister. Field initializers still run first, and
    /// every initialized member is then replaced by its stored value.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Announces this instance to the reader before any field is read.
        __reader.Created(this);
        // Reads the same 70 fields in the same order they were written. A mismatch in count or
        // order with the writer breaks the restore.
        __reader.Fields(70);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_0);
        Control = __reader.Read<SuperMetroid.Core.Samus.SamusControl>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_1);
        InputSnapshot = __reader.Read<SuperMetroid.Core.Samus.SamusInputSnapshot>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_2);
        Presentation = __reader.Read<SuperMetroid.Core.Samus.Drawing.SamusPresentation>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_3);
        // Goes through the Pose setter, which also sets InitializedPose. The stored
        // InitializedPose read next then overwrites that copy.
        Pose = __reader.ReadEnum<SuperMetroid.Core.Samus.Poses.SamusPoseId>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_4);
        InitializedPose = __reader.ReadEnum<SuperMetroid.Core.Samus.Poses.SamusPoseId>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_5);
        PoseTransitionCancellation = __reader.Read<SuperMetroid.Core.Compatibility.PoseTransitionCancellation>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_6);
        AnimationFrame = __reader.Read<SuperMetroid.Core.Samus.Poses.SamusAnimationFrame>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_7);
        AnimationFrameTimer = __reader.Read<SuperMetroid.Core.Compatibility.WrappingCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_8);
        // Goes through the checked setter, so a stored value outside 0..5 is caught here as it
        // would be during play.
        ExtraAnimationDelay = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_9);
        HorizontalSpeed = __reader.Read<SuperMetroid.Core.Samus.Movement.SamusHorizontalSpeedState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_10);
        LiquidPhysics = __reader.Read<SuperMetroid.Core.Samus.Movement.SamusLiquidPhysicsState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_11);
        PeriodicDamage = __reader.Read<SuperMetroid.Core.Samus.SamusPeriodicDamage>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_12);
        Shinespark = __reader.Read<SuperMetroid.Core.Samus.Abilities.SamusShinesparkState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_13);
        AudioRequests = __reader.Read<SuperMetroid.Core.Audio.GameplaySoundRequests>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_14);
        CrystalFlash = __reader.Read<SuperMetroid.Core.Samus.Abilities.SamusCrystalFlashState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_15);
        Xray = __reader.Read<SuperMetroid.Core.Samus.Abilities.SamusXrayState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_16);
        SpecialColouring = __reader.Read<SuperMetroid.Core.Samus.Abilities.SamusSpecialColouring>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_17);
        DeathSequence = __reader.Read<SuperMetroid.Core.Samus.Death.SamusDeathSequenceState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_18);
        Drained = __reader.Read<SuperMetroid.Core.Samus.Abilities.SamusDrainedState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_19);
        DraygonGrabbed = __reader.Read<SuperMetroid.Core.Samus.SamusDraygonGrabbedState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_20);
        CeresRidleyEjection = __reader.Read<SuperMetroid.Core.Samus.SamusCeresRidleyEjectionState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_21);
        Health = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_22);
        PreviousHealthForHurtCheck = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_23);
        EnergyFraction = __reader.Read<SuperMetroid.Core.Compatibility.PeriodicDamageEnergyFraction>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_24);
        MaxHealth = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_25);
        ReserveEnergy = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_26);
        MaxReserveEnergy = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_27);
        ReserveTankMode = __reader.ReadEnum<SuperMetroid.Core.Progression.ReserveTankMode>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_28);
        Missiles = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_29);
        MaxMissiles = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_30);
        SuperMissiles = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_31);
        MaxSuperMissiles = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_32);
        PowerBombs = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_33);
        MaxPowerBombs = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_34);
        SelectedHudItem = __reader.ReadEnum<HudItem>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_35);
        AutoCancelledItem = __reader.Read<System.Nullable<HudItem>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_36);
        EquippedBeams = __reader.ReadEnum<SuperMetroid.Core.Progression.SamusBeamFlags>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_37);
        CollectedBeams = __reader.ReadEnum<SuperMetroid.Core.Progression.SamusBeamFlags>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_38);
        BeamCharge = __reader.Read<SuperMetroid.Core.Samus.Projectiles.BeamChargeState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_39);
        BombSpreadCharge = __reader.Read<SuperMetroid.Core.UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_40);
        TransitionShot = __reader.Read<SuperMetroid.Core.Compatibility.TransitionShot<SuperMetroid.Core.Samus.SamusTransitionShot>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_41);
        HyperBeamEnabled = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_42);
        EquippedItems = __reader.ReadEnum<SuperMetroid.Core.Progression.SamusEquipmentFlags>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_43);
        CollectedItems = __reader.ReadEnum<SuperMetroid.Core.Progression.SamusEquipmentFlags>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_44);
        MetroidAttachmentShade = __reader.ReadEnum<SuperMetroid.Core.Samus.SamusMetroidAttachmentShade>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_45);
        MorphBallBounceState = __reader.Read<System.Nullable<SuperMetroid.Core.Samus.Movement.SamusBallBounce>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_46);
        BombJump = __reader.Read<System.Nullable<SuperMetroid.Core.Samus.SamusBombJump>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_47);
        BombJumpPhase = __reader.Read<SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_48);
        BombJumpPoseInputLocked = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_49);
        Knockback = __reader.Read<SuperMetroid.Core.Samus.Movement.SamusKnockback>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_50);
        KnockbackXDirection = __reader.ReadEnum<SuperMetroid.Core.Samus.Movement.KnockbackHorizontalDirection>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_51);
        HurtFlash = __reader.Read<SuperMetroid.Core.Compatibility.SharedHurtFlashCount>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_52);
        ChargingSound = __reader.Read<SuperMetroid.Core.Compatibility.ChargingSoundResumption>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_53);
        InvincibilityTimer = __reader.Read<SuperMetroid.Core.Compatibility.WrappingCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_54);
        KnockbackHold = __reader.Read<SuperMetroid.Core.UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_55);
        Grapple = __reader.Read<SuperMetroid.Core.Samus.Grapple.SamusGrappleState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_56);
        ArmCannon = __reader.Read<SuperMetroid.Core.Samus.Drawing.SamusArmCannonState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_57);
        Artwork = __reader.Read<SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_58);
        VisorShades = __reader.Read<SuperMetroid.Core.Samus.Colours.SamusVisorShadeState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_59);
        FramesBeyondAnimation = __reader.Read<SuperMetroid.Core.Compatibility.FramesBeyondAnimation<SuperMetroid.Core.Samus.Poses.SamusAnimationName, SuperMetroid.Core.Samus.Poses.SamusAnimationFrame, SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName, SuperMetroid.Core.Samus.Poses.SamusPoseAnimationStep>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_60);
        CuePose = __reader.Read<SuperMetroid.Core.Compatibility.AnimationCuePose<SuperMetroid.Core.Samus.Poses.SamusPoseId>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_61);
        Kinematics = __reader.Read<SuperMetroid.Core.Samus.Movement.SamusKinematicsState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_62);
        ProjectileInheritance = __reader.Read<SuperMetroid.Core.Compatibility.ProjectileLaunchInheritance>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_63);
        SparkCarryover = __reader.Read<SuperMetroid.Core.Compatibility.SuitPickupSparkCarryover<SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_64);
        EscapeAndDrainCount = __reader.Read<SuperMetroid.Core.Compatibility.SharedEscapeAndDrainCount<SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_65);
        UnauthoredBoostCadence = __reader.Read<SuperMetroid.Core.Compatibility.UnauthoredBoostCadence>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_66);
        SolidVerticalCollisionResult = __reader.ReadEnum<SuperMetroid.Core.Samus.Movement.SamusVerticalCollisionResult>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_67);
        PreviousPositionCorrections = __reader.Read<SuperMetroid.Core.Compatibility.SamusPreviousPositionCorrections>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_68);
        HealthWarning = __reader.Read<SuperMetroid.Core.Samus.Abilities.SamusHealthWarningState>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusState_69);
        PoseHistory = __reader.Read<SuperMetroid.Core.Samus.Poses.SamusPoseHistoryState>();
    }

    /// <summary>
    /// Registration goes through the static method so types can also be registered without an
    /// instance.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Once Begin returns false for this type, nothing more is registered. Otherwise the node is
    /// registered with its save, restore and visit functions, followed by every enum and generic
    /// helper type its fields use.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Samus.SamusState))) return;
        // The reader factory passes a default StateGraphRestore. The writer and visitor lambdas
        // are static and reach the instance only through their value argument.
        __registry.Node<SuperMetroid.Core.Samus.SamusState>(new StateGraphName("SuperMetroid.Core.Samus.SamusState"), static (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_SamusState(__writer); }, static __reader => new SuperMetroid.Core.Samus.SamusState(__reader, default), static (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Samus_SamusState(__visitor); }, null);
        __registry.Enum<SuperMetroid.Core.Samus.Poses.SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"));
        __registry.Enum<SuperMetroid.Core.Progression.ReserveTankMode>(new StateGraphName("SuperMetroid.Core.Progression.ReserveTankMode"));
        __registry.Enum<HudItem>(new StateGraphName("SuperMetroid.Core.Samus.HudItem"));
        // Beam and equipment flags are registered as flag enums, since one value can hold several
        // set bits.
        __registry.Enum<SuperMetroid.Core.Progression.SamusBeamFlags>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamFlags"), flags: true);
        SuperMetroid.Core.Compatibility.TransitionShot<SuperMetroid.Core.Samus.SamusTransitionShot>.__StateRegister(__registry);
        __registry.Enum<SuperMetroid.Core.Progression.SamusEquipmentFlags>(new StateGraphName("SuperMetroid.Core.Progression.SamusEquipmentFlags"), flags: true);
        __registry.Enum<SuperMetroid.Core.Samus.SamusMetroidAttachmentShade>(new StateGraphName("SuperMetroid.Core.Samus.SamusMetroidAttachmentShade"));
        __registry.Enum<SuperMetroid.Core.Samus.Movement.KnockbackHorizontalDirection>(new StateGraphName("SuperMetroid.Core.Samus.Movement.KnockbackHorizontalDirection"));
        __registry.Enum<SuperMetroid.Core.Samus.Poses.SamusAnimationName>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusAnimationName"));
        __registry.Enum<SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName"));
        // Generic helper types register their own closed form, so each type-argument combination
        // used by these fields is known to the registry.
        SuperMetroid.Core.Compatibility.FramesBeyondAnimation<SuperMetroid.Core.Samus.Poses.SamusAnimationName, SuperMetroid.Core.Samus.Poses.SamusAnimationFrame, SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceName, SuperMetroid.Core.Samus.Poses.SamusPoseAnimationStep>.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.AnimationCuePose<SuperMetroid.Core.Samus.Poses.SamusPoseId>.__StateRegister(__registry);
        __registry.Enum<SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage"));
        SuperMetroid.Core.Compatibility.SuitPickupSparkCarryover<SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage>.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.SharedEscapeAndDrainCount<SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage>.__StateRegister(__registry);
        __registry.Enum<SuperMetroid.Core.Samus.Movement.SamusVerticalCollisionResult>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusVerticalCollisionResult"));
    }

    /// <summary>
    /// One descriptor per saved field, naming the owning type and the property. The numeric suffix
    /// is the field's position in the writer, reader and visitor order.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_0 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Control");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_1 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "InputSnapshot");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_2 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Presentation");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_3 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Pose");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_4 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "InitializedPose");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_5 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "PoseTransitionCancellation");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_6 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "AnimationFrame");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_7 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "AnimationFrameTimer");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_8 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "ExtraAnimationDelay");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_9 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "HorizontalSpeed");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_10 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "LiquidPhysics");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_11 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "PeriodicDamage");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_12 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Shinespark");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_13 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "AudioRequests");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_14 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "CrystalFlash");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_15 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Xray");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_16 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "SpecialColouring");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_17 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "DeathSequence");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_18 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Drained");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_19 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "DraygonGrabbed");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_20 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "CeresRidleyEjection");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_21 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Health");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_22 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "PreviousHealthForHurtCheck");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_23 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "EnergyFraction");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_24 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "MaxHealth");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_25 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "ReserveEnergy");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_26 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "MaxReserveEnergy");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_27 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "ReserveTankMode");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_28 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Missiles");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_29 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "MaxMissiles");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_30 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "SuperMissiles");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_31 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "MaxSuperMissiles");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_32 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "PowerBombs");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_33 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "MaxPowerBombs");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_34 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "SelectedHudItem");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_35 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "AutoCancelledItem");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_36 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "EquippedBeams");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_37 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "CollectedBeams");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_38 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "BeamCharge");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_39 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "BombSpreadCharge");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_40 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "TransitionShot");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_41 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "HyperBeamEnabled");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_42 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "EquippedItems");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_43 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "CollectedItems");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_44 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "MetroidAttachmentShade");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_45 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "MorphBallBounceState");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_46 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "BombJump");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_47 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "BombJumpPhase");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_48 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "BombJumpPoseInputLocked");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_49 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Knockback");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_50 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "KnockbackXDirection");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_51 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "HurtFlash");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_52 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "ChargingSound");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_53 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "InvincibilityTimer");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_54 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "KnockbackHold");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_55 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Grapple");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_56 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "ArmCannon");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_57 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Artwork");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_58 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "VisorShades");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_59 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "FramesBeyondAnimation");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_60 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "CuePose");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_61 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "Kinematics");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_62 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "ProjectileInheritance");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_63 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "SparkCarryover");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_64 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "EscapeAndDrainCount");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_65 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "UnauthoredBoostCadence");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_66 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "SolidVerticalCollisionResult");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_67 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "PreviousPositionCorrections");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_68 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "HealthWarning");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusState_69 = new StateGraphField("SuperMetroid.Core.Samus.SamusState", "PoseHistory");
}
