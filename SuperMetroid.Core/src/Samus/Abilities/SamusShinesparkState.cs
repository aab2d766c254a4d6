/*
 * Runs Samus's shinespark as a phase machine: a speed-booster shine is stored, a windup counts
 * down, a horizontal, vertical or diagonal launch moves her each frame until a block or her health
 * ends it, and a crash expands, orbits and contracts two copies around her before two echoes are
 * released. Phase is the shared state that every entry point reads or sets, and OwnsMovement
 * derives from it to decide whether the per-frame SparkMovement driver is handed out. ShineTimer
 * and ShineGlow drive the body flash in UpdateColouring, and the moving and crash phases refresh
 * the timer each frame so the flash keeps going. The whole state is written and restored field by
 * field through the state graph writer, reader and registry.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Shinespark state: the stored shine, the windup, the spark itself and the crash that ends it.
/// </summary>
public sealed partial class SamusShinesparkState : IStateGraphNode
{
    /// <summary>
    /// Spark acceleration carried across frames: started at windup, added to in MoveY, stopped in
    /// FinishCrash.
    /// </summary>
    private readonly SuitPickupSparkCarryover<SamusSuitPickupStage> _acceleration;
    /// <summary>
    /// Its Advance result ends the orbiting stage, and it records or clears the height that the
    /// first released echo reaches.
    /// </summary>
    private readonly CrashOrbitTravelCarryover _orbitTravel;
    /// <summary>
    /// Shared special-colouring holder; the shine takes it when stored or at windup and gives it
    /// back when ShineTimer runs out in UpdateColouring.
    /// </summary>
    private readonly SamusSpecialColouring _colouring;
    /// <summary>
    /// Set in BeginCrash with a turn direction mirrored by facing, applied to both crash angles on
    /// each orbiting frame, and reset to None by ForgetCrashEchoes.
    /// </summary>
    private TurnStep _crashOrbitTurn;

    /// <summary>
    /// Sound queue that gets the stop, launch, stored-shine, damage and end sounds raised here.
    /// </summary>
    internal GameplaySoundRequests AudioRequests { get; }

    /// <summary>
    /// Starts ended, so no flash runs until a shine is stored or a windup begins.
    /// </summary>
    public UpdateCountdown ShineTimer { get; private set; } = UpdateCountdown.Ended();
    /// <summary>
    /// Position in the glow animation; reset to ShineGlowStart whenever the shine starts or stops
    /// so the next flash plays from its beginning.
    /// </summary>
    internal AnimationPlayback<SamusGlowSegment> ShineGlow { get; set; } = ShineGlowStart;

    /// <summary>
    /// Runs down only in the Windup branch of Step; when it ends the vertical launch begins.
    /// </summary>
    internal UpdateCountdown WindupCountdown { get; set; } = UpdateCountdown.Ended();
    /// <summary>
    /// Armed when the contracting radius reaches zero and stepped by StepCrashHold until the phase
    /// moves to CrashFinish.
    /// </summary>
    internal UpdateCountdown CrashHoldCountdown { get; set; } = UpdateCountdown.Ended();

    /// <summary>
    /// Each echo carries its release tag, and StepReleasedEcho lets only the First one update the
    /// orbit travel height.
    /// </summary>
    public ShinesparkCrashEcho FirstReleasedEcho { get; } = new(ShinesparkCrashEchoRelease.First);
    public ShinesparkCrashEcho SecondReleasedEcho { get; } = new(ShinesparkCrashEchoRelease.Second);

    internal SamusShinesparkState(
        SuitPickupSparkCarryover<SamusSuitPickupStage> acceleration,
        CrashOrbitTravelCarryover orbitTravel,
        SamusSpecialColouring colouring,
        GameplaySoundRequests audioRequests)
    {
        // Each collaborator is checked here; the restore constructor further down assigns them
        // from the reader without these checks.
        AudioRequests = Ensure.NotNull(audioRequests);
        _colouring = Ensure.NotNull(colouring);
        _acceleration = Ensure.NotNull(acceleration);
        _orbitTravel = Ensure.NotNull(orbitTravel);
    }

    /// <summary>
    /// The per-frame movement driver, only while the shinespark owns Samus's movement.
    /// </summary>
    internal SparkMovement? Movement => OwnsMovement ? new SparkMovement(this) : null;

    /// <summary>
    /// An expression-bodied property, so every read builds a fresh playback set to the stored-shine
    /// glow in the power suit.
    /// </summary>
    private static AnimationPlayback<SamusGlowSegment> ShineGlowStart =>
        SamusGlowPlay.Before(SamusGlowSegment.In(SamusGlow.StoredShine, SamusSuit.Power));

    public ShinesparkPhase Phase { get; internal set; }

    /// <summary>
    /// Drops movement ownership without touching the timer, the glow or the colouring holder.
    /// </summary>
    internal void RelinquishMovement()
    {
        Phase = ShinesparkPhase.Inactive;
    }

    /// <summary>
    /// Seven phases own movement; Inactive, Stored and any other value leave Samus's movement to
    /// the rest of the game.
    /// </summary>
    public bool OwnsMovement => Phase switch
    {
        ShinesparkPhase.Windup
        or ShinesparkPhase.Horizontal
        or ShinesparkPhase.Vertical
        or ShinesparkPhase.Diagonal
        or ShinesparkPhase.Crash
        or ShinesparkPhase.CrashHold
        or ShinesparkPhase.CrashFinish => true,
        _ => false,
    };

    /// <summary>
    /// Ends any phase, including an active launch or crash, and stops the flash so the crystal
    /// flash can take over.
    /// </summary>
    internal void RelinquishToCrystalFlash()
    {
        Phase = ShinesparkPhase.Inactive;
        ShineTimer = UpdateCountdown.Ended();
        ShineGlow = ShineGlowStart;
    }

    /// <summary>
    /// Expanding, Orbiting or Contracting; only read while Phase is Crash.
    /// </summary>
    internal ShinesparkCrashOrbitStage CrashOrbitStage { get; set; }
    /// <summary>
    /// Distance in room pixels of the orbiting copies from Samus, grown and shrunk by
    /// CrashRadiusStep.
    /// </summary>
    internal int CrashRadius { get; set; }
    /// <summary>
    /// Angles of the two orbiting crash-echo copies. They start from one of two mirrored start pairs
    /// (<see cref="ShinesparkEchoDefinitions.CrashOrbitStartFacingLeft"/> /
    /// <see cref="ShinesparkEchoDefinitions.CrashOrbitStartFacingRight"/>) and are turned one crash orbit step per
    /// orbit frame.
    /// </summary>
    internal RotationAngle FirstCrashEchoAngle { get; set; }
    /// <summary>
    /// Advanced together with FirstCrashEchoAngle by the same turn, so the gap between the two
    /// angles stays what the start pair set.
    /// </summary>
    internal RotationAngle SecondCrashEchoAngle { get; set; }
    /// <summary>
    /// Recomputed on every crash orbit frame from Samus's position plus an offset along each angle
    /// at CrashRadius.
    /// </summary>
    public Position16<RoomPixels> FirstOrbitingCopy { get; private set; }
    public Position16<RoomPixels> SecondOrbitingCopy { get; private set; }

    /// <summary>
    /// The flash stops either way, but only a Stored shine is dropped; a windup, launch or crash
    /// keeps its phase and so keeps owning movement.
    /// </summary>
    internal void RelinquishColoursToXray()
    {
        ShineTimer = UpdateCountdown.Ended();
        ShineGlow = ShineGlowStart;
        if (Phase == ShinesparkPhase.Stored)
        {
            Phase = ShinesparkPhase.Inactive;
        }
    }

    /// <summary>
    /// Returns every crash and echo field to its starting value: echoes forgotten, travel cleared,
    /// angles and copies zeroed, stage Expanding and radius 0.
    /// </summary>
    internal void ForgetCrashEchoes()
    {
        FirstReleasedEcho.Forget();
        SecondReleasedEcho.Forget();
        _orbitTravel.Clear();
        FirstCrashEchoAngle = SecondCrashEchoAngle = RotationAngle.Zero;
        _crashOrbitTurn = TurnStep.None;
        FirstOrbitingCopy = SecondOrbitingCopy = Position16<RoomPixels>.Zero;
        CrashOrbitStage = ShinesparkCrashOrbitStage.Expanding;
        CrashRadius = 0;
    }

    /// <summary>
    /// Fails without changing anything unless the speed boost counter has reached its full stage.
    /// </summary>
    public bool TryStoreFromSpeedBooster(SamusSpeedBoostCounter speedBoostCounter)
    {
        if (!speedBoostCounter.IsAtFullStage) return false;

        // From here on UpdateColouring counts the stored shine down and drops it back to Inactive
        // when the countdown ends.
        ShineTimer = UpdateCountdown.For(ShinesparkDefinitions.StoredShineFrames);
        _colouring.Take(SamusSpecialColouringKind.SpeedBoosterShine);
        ShineGlow = ShineGlowStart;
        Phase = ShinesparkPhase.Stored;
        return true;
    }

    /// <summary>
    /// Checks samus for null before the shared windup setup runs.
    /// </summary>
    internal void BeginWindup(SamusState samus)
    {
        InitializeWindup(Ensure.NotNull(samus));
    }

    /// <summary>
    /// Any facing other than Right, not only Left, gives the left windup pose.
    /// </summary>
    internal static SamusPoseId WindupPose(SamusFacingDirection facing) => facing switch
    {
        SamusFacingDirection.Right => SamusPoseId.ShinesparkWindupRightPose,
        _ => SamusPoseId.ShinesparkWindupLeftPose,
    };

    /// <summary>
    /// Runs the windup setup and the launch in one call, so the phase goes straight from Windup to
    /// the launch phase without waiting for WindupCountdown.
    /// </summary>
    internal void BeginDemoLaunch(SamusState samus, ShinesparkLaunch launch)
    {
        InitializeWindup(samus);
        BeginDirectionalLaunch(samus, launch);
    }

    private void InitializeWindup(SamusState samus)
    {
        // A beam charge in progress is cleared with its flare; when HasCharged(16) holds, a
        // high-priority stop of any Samus sound is queued as well.
        BeamChargeLevel charge = samus.BeamCharge.Level;
        if (charge.IsCharging)
        {
            samus.BeamCharge.ClearChargeAndFlare();
            if (charge.HasCharged(16))
            {
                AudioRequests.QueueSound(SamusSoundStop.Any, SoundRequestPriority.High);
            }
        }
        // Takes movement over and makes crystal flash and x-ray give up the suit colouring before
        // this state takes it a few lines below.
        SamusMovementHandOver.ToShinespark(samus);
        samus.CrystalFlash.RelinquishSuitColouring();
        samus.Xray.RelinquishSuitColouring();
        // Vertical speed, knockback and bomb jump are zeroed so nothing from before the windup
        // leaks into the launch.
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Rising(UnsignedSixteenSixteen.Zero);
        samus.Knockback = SamusKnockback.None;
        // Forces the boost counter full and sets the windup run speed, replacing the base speed;
        // MoveX later adds to this extra run speed.
        samus.HorizontalSpeed.SpeedBoostCounter = SamusSpeedBoostCounter.AtFullStage;
        samus.HorizontalSpeed.ExtraRunSpeed = ShinesparkDefinitions.WindupRunSpeed;
        samus.HorizontalSpeed.BaseSpeed = default;
        samus.BombJump = null;
        _acceleration.StartSpark(ShinesparkDefinitions.WindupInitialVerticalAcceleration);
        WindupCountdown = UpdateCountdown.For(ShinesparkDefinitions.WindupFrames);
        // Gives the flash 60 updates during the windup; launch and crash frames then keep
        // resetting it to 15.
        ShineTimer = UpdateCountdown.For(60);
        _colouring.Take(SamusSpecialColouringKind.Shinesparking);
        ShineGlow = ShineGlowStart;
        Phase = ShinesparkPhase.Windup;
        samus.HurtFlash.Clear();
    }

    /// <summary>
    /// Unlike the windup path in Step, which returns the pose to its caller, this applies the
    /// launch pose at once.
    /// </summary>
    public void BeginDirectionalLaunch(
        SamusState samus,
        ShinesparkLaunch launch)
    {
        Ensure.NotNull(launch);

        BeginLaunchAwaitingPose(samus, launch);
        ApplyDirectionalLaunchPose(samus, launch.Pose);
    }

    /// <summary>
    /// Sets the phase from the launch and locks pose input, but leaves the pose itself to whoever
    /// calls this.
    /// </summary>
    private void BeginLaunchAwaitingPose(
        SamusState samus,
        ShinesparkLaunch launch)
    {
        Ensure.NotNull(samus);

        Phase = launch.Phase;
        samus.InputSnapshot.ShinesparkPoseInputLocked = true;
        // Speed echoes left from running are cleared as the launch starts.
        samus.InputSnapshot.AutoJump.Reinstate();
        samus.HorizontalSpeed.ClearSpeedEchoes();
        AudioRequests.QueueSound(RoomSound.Shinespark, SoundRequestPriority.High);
    }

    /// <summary>
    /// The pose is changed first so the collision radii are read from the new pose.
    /// </summary>
    internal static void ApplyDirectionalLaunchPose(
        SamusState samus,
        SamusPoseId pose)
    {
        samus.ChangePose(pose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
    }

    // Grouped frame inputs steer the per-frame decision between the held shinespark shape, speed-echo capture, the
    // two motion axes and the crash handling that can flip the phase mid-step.
    private ShinesparkMovementResult Step(
        SamusTerrain terrain,
        SamusState samus,
        ShinesparkFrame frame)
    {
        // Only the null checks are wanted here; the level and samus values themselves are not used
        // further.
        _ = Ensure.NotNull(terrain.Level);
        _ = Ensure.NotNull(samus);

        // During windup nothing moves; each frame steps the countdown, and on the frame it ends a
        // vertical launch in the current facing begins.
        if (Phase == ShinesparkPhase.Windup)
        {
            bool windupHoldFinished = WindupCountdown.StepEnds();
            SamusPoseId? pose = null;
            if (windupHoldFinished)
            {
                ShinesparkLaunch launch = ShinesparkLaunchDirection.Vertical.For(
                    SamusPoseMetadata.ReadFacingDirection(samus));
                BeginLaunchAwaitingPose(samus, launch);
                pose = launch.Pose;
            }
            // The first flag tells the caller the windup finished, and the launch pose travels
            // with it for the caller to apply.
            return new ShinesparkMovementResult(windupHoldFinished, false, pose);
        }

        // The three crash phases return early, so the body attack, hurt flash and health rules
        // below apply only to a moving spark.
        if (Phase == ShinesparkPhase.Crash)
        {
            return StepCrashOrbit(samus);
        }

        if (Phase == ShinesparkPhase.CrashHold)
        {
            return StepCrashHold();
        }

        if (Phase == ShinesparkPhase.CrashFinish)
        {
            return FinishCrash(samus, frame.Projectiles);
        }

        // Marked each moving frame so the spark counts as a body attack, with the hurt flash held
        // at its moving-spark count.
        samus.HorizontalSpeed.BodyAttack = SamusBodyAttack.Shinespark;
        samus.HurtFlash.HoldAt(ShinesparkDefinitions.MovingSparkHurtFlashCount);
        // Records the current position as a speed echo point for this game time frame.
        samus.HorizontalSpeed.CaptureSpeedEchoPosition(frame.GameTimeFrames, samus.Position.Whole);

        BlockMoveResult? horizontalResult = null;
        // Horizontal and Diagonal move sideways; the previous-position X is then capped so the
        // recorded step stays within 15 pixels.
        if (Phase is ShinesparkPhase.Horizontal or ShinesparkPhase.Diagonal)
        {
            horizontalResult = MoveX(terrain, samus);
            CapPreviousX(samus, frame.PreviousCheckpoint);
        }

        BlockMoveResult? verticalResult = null;
        // Vertical and Diagonal move up; the previous-position Y is then capped for rising steps
        // larger than 14 pixels.
        if (Phase is ShinesparkPhase.Vertical or ShinesparkPhase.Diagonal)
        {
            verticalResult = MoveY(terrain, samus, frame.FrameCounter);
            CapPreviousY(samus, frame.PreviousCheckpoint);
        }

        // When a vertical move ran, its collision alone decides, so in Diagonal a horizontal hit
        // is read only if no vertical result exists.
        bool blocked = verticalResult?.Collided ?? horizontalResult?.Collided ?? false;
        // With SamusCannotDie false, the crash starts as soon as health is below 30, even without
        // a block hit.
        bool shockedBySparkFlash = samus.Health >= 30;
        bool damagedByCrash = !frame.SamusCannotDie && !shockedBySparkFlash;
        // BeginCrash switches the phase to Crash, but the health change below still runs on this
        // same frame.
        if (blocked || damagedByCrash) BeginCrash(samus);

        // With SamusCannotDie, health drops one per frame but never below 1; otherwise it drops
        // only while health is at least 30.
        if (frame.SamusCannotDie)
        {
            if (samus.Health > 1) samus.Health = SamusQuantity.DecrementPositive(samus.Health);
        }
        else if (shockedBySparkFlash)
        {
            samus.Health = SamusQuantity.DecrementPositive(samus.Health);
        }

        // Moving frames return no windup end, no crash finish and no pose.
        return new ShinesparkMovementResult(false, false, null);
    }

    /// <summary>
    /// Advances the shinespark body flash one frame. Visual only.
    /// </summary>
    public bool UpdateColouring(
        SamusColours colours,
        SamusEquipmentFlags equippedItems)
    {
        // Returns false when this state does not hold the special colouring, leaving the colours
        // to whichever holder has them.
        Ensure.NotNull(colours);

        SamusSpecialColouringKind kind = _colouring.Holder;
        if (kind is not SamusSpecialColouringKind.SpeedBoosterShine and not SamusSpecialColouringKind.Shinesparking)
        {
            return false;
        }

        // The stored-shine sound is queued on the frame the stored countdown reads 170, before
        // that frame's step.
        if (kind == SamusSpecialColouringKind.SpeedBoosterShine && ShineTimer.UpdatesLeft == 170)
        {
            AudioRequests.QueueSound(RoomSound.StoredShinespark, SoundRequestPriority.High);
        }

        // When the countdown ends the colouring goes back to the holder, the glow restarts, a
        // Stored shine is dropped and the normal suit shade is shown.
        if (ShineTimer.Step())
        {
            _colouring.Release(kind);
            ShineGlow = ShineGlowStart;
            if (Phase == ShinesparkPhase.Stored)
            {
                Phase = ShinesparkPhase.Inactive;
            }
            SamusSuitShade.Show(colours, equippedItems);
            return true;
        }

        // A stored shine plays the boosted shine glow and a spark in progress the normal one, both
        // in the suit currently shown.
        SamusSuit suit = SamusSuits.ShownSuit(equippedItems);
        SamusGlowSegment glowPlay = SamusGlowSegment.In(
            kind == SamusSpecialColouringKind.SpeedBoosterShine
                ? SamusGlow.BoostedShine
                : SamusGlow.NormalShine,
            suit);
        // The playback is copied to a local because ShowNextShade advances it by ref, then the
        // advanced value is stored back.
        AnimationPlayback<SamusGlowSegment> gesture = ShineGlow;
        SamusGlowPlay.ShowNextShade(glowPlay, ref gesture, colours);
        ShineGlow = gesture;
        return true;
    }

    /// <summary>
    /// Stops all speed, clears boost and hurt flash, and sets up the crash orbit from Samus's
    /// current facing.
    /// </summary>
    private void BeginCrash(SamusState samus)
    {
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Still;
        samus.HorizontalSpeed.ExtraRunSpeed = UnsignedSixteenSixteen.Zero;
        samus.HorizontalSpeed.SpeedBoostCounter = SamusSpeedBoostCounter.NotBuilding;
        samus.HurtFlash.Clear();
        bool facingLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);
        // The mirrored start pair and a mirrored turn direction, clockwise when facing left, make
        // the orbit a mirror image of the other facing.
        ShinesparkDepartureAngles startAngles = facingLeft
            ? ShinesparkEchoDefinitions.CrashOrbitStartFacingLeft
            : ShinesparkEchoDefinitions.CrashOrbitStartFacingRight;
        FirstCrashEchoAngle = startAngles.First;
        SecondCrashEchoAngle = startAngles.Second;
        _crashOrbitTurn = new TurnStep(
            ShinesparkDefinitions.CrashOrbitTurn,
            facingLeft ? RotationDirection.Clockwise : RotationDirection.Anticlockwise);
        CrashOrbitStage = ShinesparkCrashOrbitStage.Expanding;
        CrashRadius = 0;
        samus.HorizontalSpeed.ClearSpeedEchoes();
        // Both copies start on Samus with radius 0 and stage Expanding, so the first orbit frame
        // grows from her centre.
        FirstOrbitingCopy = SecondOrbitingCopy = samus.Position.Whole;
        Phase = ShinesparkPhase.Crash;
        AudioRequests.QueueSound(SamusSound.SamusDamaged, SoundRequestPriority.Normal);
        AudioRequests.QueueSound(RoomSound.ShinesparkEnd, SoundRequestPriority.Normal);
    }

    private ShinesparkMovementResult StepCrashOrbit(SamusState samus)
    {
        // Kept at 15 every crash frame so UpdateColouring never runs the flash out while the crash
        // plays.
        ShineTimer = UpdateCountdown.For(15);

        if (CrashOrbitStage == ShinesparkCrashOrbitStage.Expanding)
        {
            // The switch tests the radius before the step, so orbiting begins on the frame that
            // starts at 12 or more and the radius ends one step past that.
            int previousRadius = CrashRadius;
            CrashRadius += ShinesparkDefinitions.CrashRadiusStep;

            if (previousRadius >= 12)
            {
                CrashOrbitStage = ShinesparkCrashOrbitStage.Orbiting;
            }
        }
        else if (CrashOrbitStage == ShinesparkCrashOrbitStage.Orbiting)
        {
            // Both angles turn by the same step; the orbit stage lasts until the travel carryover
            // reports it has advanced far enough.
            FirstCrashEchoAngle = _crashOrbitTurn.Turn(FirstCrashEchoAngle);
            SecondCrashEchoAngle = _crashOrbitTurn.Turn(SecondCrashEchoAngle);
            if (_orbitTravel.Advance())
            {
                CrashOrbitStage = ShinesparkCrashOrbitStage.Contracting;
            }
        }
        else
        {
            // Contraction looks for a radius of exactly 0; then the phase becomes CrashHold, the
            // hold countdown starts and the stage and angles reset for the next crash.
            CrashRadius -= ShinesparkDefinitions.CrashRadiusStep;

            if (CrashRadius == 0)
            {
                Phase = ShinesparkPhase.CrashHold;
                CrashHoldCountdown = UpdateCountdown.For(ShinesparkDefinitions.CrashHoldFrames);
                CrashOrbitStage = ShinesparkCrashOrbitStage.Expanding;
                FirstCrashEchoAngle = RotationAngle.Zero;
                SecondCrashEchoAngle = RotationAngle.Zero;
            }
        }

        // Positions are set after the stage update, so on the frame the radius reaches 0 both
        // copies sit on Samus.
        FirstOrbitingCopy = samus.Position.Whole + OffsetAlong(FirstCrashEchoAngle, CrashRadius);
        SecondOrbitingCopy = samus.Position.Whole + OffsetAlong(SecondCrashEchoAngle, CrashRadius);
        return new ShinesparkMovementResult(false, false, null);
    }

    private ShinesparkMovementResult StepCrashHold()
    {
        // Only the hold countdown advances; the copies keep the positions from the last orbit
        // frame.
        ShineTimer = UpdateCountdown.For(15);

        if (CrashHoldCountdown.StepEnds())
        {
            Phase = ShinesparkPhase.CrashFinish;
        }

        return new ShinesparkMovementResult(false, false, null);
    }

    /// <summary>
    /// Picks departure angles from the pose and the drained departures, clears speed echoes and
    /// asks the projectile system to release both echoes.
    /// </summary>
    internal ShinesparkMovementResult FinishCrash(
        SamusState samus,
        SamusProjectileSystem projectiles)
    {
        Ensure.NotNull(projectiles);

        ShinesparkDepartureAngles startAngles = ShinesparkEchoDepartures.DepartureAngles(
            samus.Pose,
            projectiles.DrainedCrashDepartures);
        samus.HorizontalSpeed.ClearSpeedEchoes();
        if (projectiles.Shinespark.ReleaseCrashEchoes(
            FirstReleasedEcho,
            SecondReleasedEcho,
            startAngles,
            SamusBeamCombinations.Of(samus.EquippedBeams),
            samus.Position.Whole))
        {
            // Samus's height is recorded for the orbit travel only when the release succeeded.
            _orbitTravel.LeaveEchoHeight(samus.Position.Whole.Y);
        }
        // One update is left on the flash, so it ends in the next UpdateColouring step.
        ShineTimer = UpdateCountdown.For(1);
        _acceleration.StopSpark();
        Phase = ShinesparkPhase.Inactive;
        // The second flag tells the caller the crash has finished; ApplyCrashFinishPose is the
        // separate step that returns Samus to a normal pose.
        return new ShinesparkMovementResult(false, true, null);
    }

    /// <summary>
    /// Unlocks pose input and hands movement back before choosing the normal standing pose for the
    /// current facing.
    /// </summary>
    public static void ApplyCrashFinishPose(SamusState samus)
    {
        samus.InputSnapshot.ShinesparkPoseInputLocked = false;
        SamusMovementHandOver.FromShinespark(samus);

        SamusPoseId pose = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left)
            ? SamusPoseId.FacingLeftNormalPose
            : SamusPoseId.FacingRightNormalPose;

        // The old Y radius is read before ChangePose so the bottom edge is realigned from the old
        // height to the new one.
        int previousYRadius = samus.Kinematics.Radius.Y;
        samus.AlignBottomAfterPoseChange(
            previousYRadius,
            SamusPoseMetadata.ReadPoseYRadius(pose));
        samus.ChangePose(pose);
    }

    /// <summary>
    /// Advances a crash echo that has left its projectile slot along the same rotation the orbiting copies use.
    /// Returns false once the echo has left the visible camera rectangle.
    /// </summary>
    internal bool StepReleasedEcho(
        SamusState samus,
        Position16<RoomPixels> cameraPosition,
        SamusProjectileOccupant held,
        ShinesparkEchoShotState flight)
    {
        // Only the null check on held is wanted; its projectile value is discarded.
        _ = Ensure.NotNull(held).Projectile;
        ShinesparkCrashEcho echo = flight.Echo;
        // The echo's radius grows each call, and its centre is placed along its angle at the
        // radius given by ShinesparkEchoReturn.PlacementRadius.
        flight.Radius += ShinesparkDefinitions.EchoRadiusStep;
        Position16<RoomPixels> center = samus.Position.Whole
            + OffsetAlong(flight.Angle.ToAngle(), ShinesparkEchoReturn.PlacementRadius(flight.Radius));

        // The echo counts as visible when its offset from the camera is 0 to 255 on both axes; the
        // vertical test runs only if the horizontal one passed.
        int horizontalFromCamera = CameraPastRoomEdge.FromCamera(center.X, cameraPosition.X);
        bool visible = horizontalFromCamera >= 0 && horizontalFromCamera < 256;
        if (visible)
        {
            int verticalFromCamera = CameraPastRoomEdge.FromCamera(center.Y, cameraPosition.Y);
            visible = verticalFromCamera >= 0 && verticalFromCamera < 256;
        }

        // Only the first echo feeds the orbit travel: its height while on screen, or a cleared
        // travel once it leaves.
        if (echo.Release == ShinesparkCrashEchoRelease.First)
        {
            if (visible)
            {
                _orbitTravel.LeaveEchoHeight(center.Y);
            }
            else
            {
                _orbitTravel.Clear();
            }
        }

        // An echo out of view returns false before moving, so neither the echo nor the held
        // projectile is updated on that frame.
        if (!visible) return false;

        echo.MoveTo(center);
        // Only the whole-pixel part of the projectile position is replaced with the new centre.
        held.Position = held.Position.WithWhole(center);
        return true;
    }

    /// <summary>
    /// The second component is the sine a quarter turn earlier, the negated cosine, so the pair
    /// traces a circle of the given radius as the angle turns.
    /// </summary>
    internal static Offset16<RoomPixels> OffsetAlong(RotationAngle angle, int radius)
    {
        int eastward = ScaledSineComponent(angle, radius);
        int northward = ScaledSineComponent(angle - RotationAngle.QuarterTurn, radius);
        return new Offset16<RoomPixels>(eastward, northward);
    }

    /// <summary>
    /// Converts the angle for the sine table, then scales the unit sine by the radius.
    /// </summary>
    private static int ScaledSineComponent(RotationAngle angle, int radius) =>
        UnitComponent.SineOf(angle.ToTrigonometryAngle()).ReachOf(radius);

    /// <summary>
    /// Keeps the recorded previous X within 15 pixels of the current X in either direction; for
    /// example current 200 and previous 180 gives a step of 20, so previous becomes 185.
    /// </summary>
    private static void CapPreviousX(SamusState samus, FixedPosition<RoomPixels> checkpoint)
    {
        int horizontalStep = samus.Position.X.Whole - samus.PeekPreviousPosition(checkpoint).X;
        if (horizontalStep >= 0)
        {
            if (horizontalStep > 15)
            {
                samus.WritePreviousXPosition(
                    samus.Position.X.Whole - 15);
            }
            return;
        }

        // Leftward: current 100 and previous 130 gives a step of -30, so previous becomes 115.
        if (horizontalStep < -15)
        {
            samus.WritePreviousXPosition(
                samus.Position.X.Whole + 15);
        }
    }

    /// <summary>
    /// Only rising steps are capped: current 50 and previous 80 gives -30, below -14, so previous
    /// becomes 64; falling steps are left as they are.
    /// </summary>
    private static void CapPreviousY(SamusState samus, FixedPosition<RoomPixels> checkpoint)
    {
        int verticalStep = samus.Position.Y.Whole - samus.PeekPreviousPosition(checkpoint).Y;
        if (verticalStep < -14)
        {
            samus.WritePreviousYPosition(
                samus.Position.Y.Whole + 14);
        }
    }

    /// <summary>
    /// Grows the extra run speed and moves Samus toward her facing, with bomb blocks breakable on
    /// the way.
    /// </summary>
    private BlockMoveResult MoveX(
        SamusTerrain terrain,
        SamusState samus)
    {
        ShineTimer = UpdateCountdown.For(15);

        // The vertical acceleration value is what builds the horizontal extra run speed, and it
        // stops at MostRunSpeed once reached.
        samus.HorizontalSpeed.ExtraRunSpeed += samus.Kinematics.YAcceleration;
        if (!samus.HorizontalSpeed.ExtraRunSpeed.IsSlowerThan(ShinesparkDefinitions.MostRunSpeed))
        {
            samus.HorizontalSpeed.ExtraRunSpeed = ShinesparkDefinitions.MostRunSpeed;
        }

        // No further speed is added here; the displacement comes from the run speeds already set.
        SamusHorizontalDisplacement horizontalDisplacement =
            SamusHorizontalDisplacement.TowardFacing(samus, UnsignedSixteenSixteen.Zero);

        return SamusBlockCollision.MoveHorizontal(
            terrain,
            samus.Kinematics,
            samus,
            samus.Pose,
            new HorizontalBlockMove
            {
                Displacement = horizontalDisplacement.Displacement,
                CanBreakBombBlocks = true,
                CollisionMovementDirection = horizontalDisplacement.CollisionDirection,
            });
    }

    /// <summary>
    /// Builds the rise from the spark acceleration, caps it, checks solid enemies above, then moves
    /// through blocks.
    /// </summary>
    private BlockMoveResult MoveY(
        SamusTerrain terrain,
        SamusState samus,
        int frameCounter)
    {
        ShineTimer = UpdateCountdown.For(15);

        // The carryover takes this frame's acceleration first, and its running total is then added
        // to the vertical speed.
        _acceleration.Accelerate(samus.Kinematics.YAcceleration.AsDisplacement());
        samus.Kinematics.VerticalVelocity = samus.Kinematics.VerticalVelocity.WithSpeed(
            samus.Kinematics.VerticalVelocity.Speed + _acceleration.SparkAcceleration);

        // The rise is limited to MostRiseStep whole pixels before the extra displacement is added.
        SamusVerticalVelocity limitedRiseVelocity = SamusVerticalVelocity.Rising(
            samus.Kinematics.VerticalVelocity.Speed.WithWholePixelsAtMost(
                ShinesparkDefinitions.MostRiseStep));
        SignedSixteenSixteen verticalMovement =
            SamusExtraDisplacement.AddToVerticalSpeedDisplacement(
                samus.Kinematics,
                limitedRiseVelocity.Displacement);
        // The movement is negated to a positive rise so it can be capped at MostRiseCollisionStep,
        // then negated back for the block move.
        SignedSixteenSixteen requestedRise = -verticalMovement;
        SignedSixteenSixteen collisionMagnitude = requestedRise.WithWholePixelsAtMost(
            ShinesparkDefinitions.MostRiseCollisionStep);
        SignedSixteenSixteen collisionDetectionMovement = -collisionMagnitude;

        // Solid enemies are probed upward by the capped magnitude and the result is recorded
        // whether or not one was hit.
        SolidEnemyCollisionResult solidEnemyResult = SamusSolidEnemyCollision.Probe(
            samus.Kinematics,
            samus.Kinematics.InteractiveEnemies,
            SamusCollisionDirection.Up,
            UnsignedSixteenSixteen.FromDisplacement(collisionMagnitude));
        samus.Kinematics.RecordSolidEnemyCollision(
            SamusCollisionDirection.Up,
            solidEnemyResult.Enemy);

        // A solid enemy overhead stops the rise with zero displacement and counts as a collision,
        // so Step begins the crash.
        if (solidEnemyResult.Collided)
        {
            return new BlockMoveResult(SignedSixteenSixteen.Zero, true, solidEnemyResult);
        }

        // Solid enemies are left out of the block move because they were probed above; the scan
        // direction alternates by the frame counter cadence.
        return SamusBlockCollision.MoveVertical(
            terrain,
            samus.Kinematics,
            samus,
            samus.Pose,
            new VerticalBlockMove
            {
                Displacement = collisionDetectionMovement,
                ScanLeftToRight = SamusCadenceDefinitions.BlockScansLeftToRight.IsDue(frameCounter),
                CanBreakBombBlocks = true,
                IncludeSolidEnemies = false,
            });
    }

    /// <summary>
    /// Writes only this type's own fields; there is no base state to write first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState(IStateGraphWriter __writer) { __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState(__writer); }

    /// <summary>
    /// Writes 18 fields in a fixed order with a key before each; the restore constructor must read
    /// the same count in the same order.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState(IStateGraphWriter __writer)
    {
        __writer.Fields(18);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_0);
        __writer.Write(AudioRequests);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_1);
        __writer.Write(_acceleration);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_2);
        __writer.Write(_orbitTravel);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_3);
        __writer.Write(_colouring);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_4);
        __writer.Write(ShineTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_5);
        __writer.WriteValue<AnimationPlayback<SamusGlowSegment>>(ShineGlow);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_6);
        __writer.Write(WindupCountdown);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_7);
        __writer.Write(CrashHoldCountdown);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_8);
        __writer.WriteEnum(Phase);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_9);
        __writer.WriteEnum(CrashOrbitStage);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_10);
        __writer.WriteScalar(CrashRadius);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_11);
        __writer.WriteValue<RotationAngle>(FirstCrashEchoAngle);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_12);
        __writer.WriteValue<RotationAngle>(SecondCrashEchoAngle);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_13);
        __writer.WriteValue<TurnStep>(_crashOrbitTurn);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_14);
        __writer.WriteValue<Position16<RoomPixels>>(FirstOrbitingCopy);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_15);
        __writer.WriteValue<Position16<RoomPixels>>(SecondOrbitingCopy);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_16);
        __writer.Write(FirstReleasedEcho);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_17);
        __writer.Write(SecondReleasedEcho);
    }

    /// <summary>
    /// Visits ten of the eighteen fields; Phase, CrashOrbitStage, CrashRadius, both angles, the
    /// turn step and both copy positions are not visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_0, AudioRequests);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_1, _acceleration);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_2, _orbitTravel);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_3, _colouring);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_4, ShineTimer);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_5, ShineGlow);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_6, WindupCountdown);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_7, CrashHoldCountdown);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_16, FirstReleasedEcho);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_17, SecondReleasedEcho);
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState(IStateGraphVisitor __visitor) { __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState(__visitor); }

    /// <summary>
    /// Registers the new instance with the reader before reading any field, then assigns every
    /// field in write order, bypassing the null checks of the other constructor.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusShinesparkState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(18);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_0);
        AudioRequests = __reader.Read<GameplaySoundRequests>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_1);
        _acceleration = __reader.Read<SuitPickupSparkCarryover<SamusSuitPickupStage>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_2);
        _orbitTravel = __reader.Read<CrashOrbitTravelCarryover>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_3);
        _colouring = __reader.Read<SamusSpecialColouring>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_4);
        ShineTimer = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_5);
        ShineGlow = __reader.Read<AnimationPlayback<SamusGlowSegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_6);
        WindupCountdown = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_7);
        CrashHoldCountdown = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_8);
        Phase = __reader.ReadEnum<ShinesparkPhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_9);
        CrashOrbitStage = __reader.ReadEnum<ShinesparkCrashOrbitStage>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_10);
        CrashRadius = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_11);
        FirstCrashEchoAngle = __reader.Read<RotationAngle>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_12);
        SecondCrashEchoAngle = __reader.Read<RotationAngle>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_13);
        _crashOrbitTurn = __reader.Read<TurnStep>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_14);
        FirstOrbitingCopy = __reader.Read<Position16<RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_15);
        SecondOrbitingCopy = __reader.Read<Position16<RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_16);
        FirstReleasedEcho = __reader.Read<ShinesparkCrashEcho>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_17);
        SecondReleasedEcho = __reader.Read<ShinesparkCrashEcho>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

    /// <summary>
    /// Begin returns false for a type already registered, which stops repeat registration of this
    /// node and of the types listed after it.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusShinesparkState))) return;
        // The node is registered with its name and its write, restore and visit callbacks.
        __registry.Node<SamusShinesparkState>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState(__writer); }, (__reader) => { return new SamusShinesparkState(__reader, default); }, (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState(__visitor); });
        // Enums and nested types used by the fields are registered alongside so the graph can
        // write and restore them.
        __registry.Enum<SamusSuitPickupStage>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage"));
        SuitPickupSparkCarryover<SamusSuitPickupStage>.__StateRegister(__registry);
        AnimationPlayback<SamusGlowSegment>.__StateRegister(__registry);
        __registry.Enum<ShinesparkPhase>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkPhase"));
        __registry.Enum<ShinesparkCrashOrbitStage>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashOrbitStage"));
        Position16<RoomPixels>.__StateRegister(__registry);
        SparkMovement.__StateRegister(__registry);
    }

    /// <summary>
    /// Each key pairs the type name with a member name, so renaming a member changes its key in
    /// written state.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "AudioRequests");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "_acceleration");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_2 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "_orbitTravel");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_3 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "_colouring");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_4 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "ShineTimer");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_5 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "ShineGlow");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_6 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "WindupCountdown");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_7 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "CrashHoldCountdown");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_8 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "Phase");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_9 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "CrashOrbitStage");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_10 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "CrashRadius");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_11 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "FirstCrashEchoAngle");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_12 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "SecondCrashEchoAngle");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_13 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "_crashOrbitTurn");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_14 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "FirstOrbitingCopy");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_15 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "SecondOrbitingCopy");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_16 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "FirstReleasedEcho");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_17 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState", "SecondReleasedEcho");

    /// <summary>
    /// Per-frame movement driver handed out while the shinespark owns Samus's movement.
    /// </summary>
    internal readonly partial struct SparkMovement(SamusShinesparkState spark) : IStateGraphNode
    {
        /// <summary>
        /// Forwards to the state's private Step, so the per-frame movement is reachable only
        /// through this driver.
        /// </summary>
        internal ShinesparkMovementResult Step(SamusTerrain terrain, SamusState samus, ShinesparkFrame frame)
        {
            return spark.Step(terrain, samus, frame);
        }

        /// <summary>
        /// One key names the stored field and the other the primary-constructor argument under
        /// which it is written.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState+SparkMovement", "spark");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState+SparkMovement", "(spark)");

        /// <summary>
        /// Writes the spark argument first and then an empty set of own fields.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement_0);
            __writer.Write(spark);
            __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement(IStateGraphWriter __writer) { __writer.Fields(0); }

        /// <summary>
        /// Visits the wrapped state as its only child.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement_0, spark);
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement(IStateGraphVisitor __visitor) { __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement(__visitor); }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

        /// <summary>
        /// The registration carries a shape string recording that the argument is a reference to
        /// the shinespark state.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SparkMovement))) return;
            __registry.Node<SparkMovement>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusShinesparkState+SparkMovement"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement(__writer); }, (__reader) => { return new SparkMovement(__reader, default); }, (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Samus_Abilities_SamusShinesparkState_SparkMovement(__visitor); }, "SuperMetroid.Core.Samus.Abilities.SamusShinesparkState+SparkMovement{(spark):&SuperMetroid.Core.Samus.Abilities.SamusShinesparkState;}");
        }
    }
}
