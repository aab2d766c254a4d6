/*
 * Drives the baby Metroid through a fixed chain of flight phases, one step per Step call. The
 * switch on Phase sets velocity through Approach, Steer or Latch, or snaps the baby onto a target
 * through RideOn. The place then moves once by that velocity, and a result reports the phase
 * before and after, along with the requests a StepReport gathered. One wait countdown serves every
 * timed phase through Enter, velocity carries over between updates so acceleration builds, and
 * fadeStep is shared by the death fade and the recovery lights. Arrive must run before stepping,
 * and several phases call into LateFight exactly once.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Compatibility;
using Flying = SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.Flying;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The baby Metroid of the Mother Brain fight, from its dash onto the screen to the final
/// cutscene. Each update runs one step of its current phase and reports what the step changed;
/// the phases hand Mother Brain her cues through the late fight's seams.
/// </summary>
public sealed partial class BabyMetroidCutsceneState
{
    /// <summary>
    /// Holds the baby's position and health; Health, Position and the onion ring hits all go
    /// through it.
    /// </summary>
    private readonly RoomEnemyPlace place;
    /// <summary>
    /// One countdown shared by every timed phase: Enter restarts it only when given a count, and
    /// StepDeath restarts it between fade images.
    /// </summary>
    private readonly UpdateCountdown wait = UpdateCountdown.Ended();
    /// <summary>
    /// Stepped at the top of every Step, before the phase runs, whatever the phase.
    /// </summary>
    private readonly UpdateCountdown hurtFlash = UpdateCountdown.Ended();
    /// <summary>
    /// Carries over between updates, because Approach and Latch build on the previous value; phases
    /// that need a stop zero it.
    /// </summary>
    private PixelVelocity<RoomPixels> velocity;
    /// <summary>
    /// Read and changed only by Steer, and seeded when the dash ends.
    /// </summary>
    private RotationAngle heading;
    private SignedEightEight speed;
    /// <summary>
    /// Index into a fade image list; it is reset to zero before the death fade and again before the
    /// recovery lights reuse it.
    /// </summary>
    private int fadeStep;

    /// <summary>
    /// Sets neither health nor a wait; Arrive does that before the first Step.
    /// </summary>
    internal BabyMetroidCutsceneState(MotherBrainRainbowBeamAttackSequence lateFight, RoomEnemyPlace place)
    {
        LateFight = Ensure.NotNull(lateFight, nameof(lateFight));
        this.place = Ensure.NotNull(place, nameof(place));
    }

    /// <summary>The late fight that allocated the baby, and whose seams its phases call.</summary>
    internal MotherBrainRainbowBeamAttackSequence LateFight { get; }

    /// <summary>
    /// Starts at DashOntoScreen, which Arrive also sets again.
    /// </summary>
    public Flying Phase { get; private set; } = new Flying.DashOntoScreen();

    /// <summary>
    /// Step never assigns this; it reports an animation start in its result instead.
    /// </summary>
    internal AnimationPlayback<MotherBrainBabySegment> Playback { get; set; } =
        MotherBrainBabyAnimations.Starting(MotherBrainBabySegment.IdlePulse);

    public int Health => place.Health;

    /// <summary>
    /// Set only when LetSamusRainbowSomeMore's wait ends, in the same update the result reports
    /// BabyDeleted.
    /// </summary>
    public bool IsDeleted { get; private set; }

    /// <summary>True while an onion ring's hit flash lasts.</summary>
    public bool HurtFlashShown => hurtFlash.IsRunning;

    public FixedPosition<RoomPixels> Position => place.Position;

    /// <summary>The baby's place with off-room coordinates signed, for overlap tests.</summary>
    internal Offset16<RoomPixels> SignedPlace => OffRoomPlaces.Signed(place.Position.Whole);

    /// <summary>
    /// Readies the baby as it appears: full arrival health, and the wait before it curves toward
    /// Mother Brain.
    /// </summary>
    internal void Arrive()
    {
        place.Health = BabyMetroidCutsceneDefinitions.ArrivalHealth;
        Phase = new Flying.DashOntoScreen();
        // Drops any leftover motion so the dash starts from rest.
        velocity = PixelVelocity<RoomPixels>.Zero;
        // DashOntoScreen counts this wait down and leaves when it ends.
        wait.LastFor(BabyMetroidCutsceneDefinitions.ArrivalWaitUpdates);
    }

    /// <summary>Health never drops below zero, and each hit flashes for the hit's shake.</summary>
    internal void ApplyMotherBrainOnionRingHit(int damage)
    {
        // Clamped at zero: health 5 hit for 8 becomes 0, not -3.
        place.Health = Math.Max(0, place.Health - damage);
        // Each hit sets the flash countdown again from the full shake.
        hurtFlash.LastFor(BabyMetroidCutsceneDefinitions.OnionRingHitShake);
    }

    /// <summary>
    /// Runs one update of the current phase. The random number picks where a death explosion
    /// goes off.
    /// </summary>
    internal BabyMetroidCutsceneStepResult Step(SamusState samus, Position16<RoomPixels> motherBrainHead,
        Position16<RoomPixels> camera, int frameCounter, int random)
    {
        Ensure.NotNull(samus, nameof(samus));
        hurtFlash.Step();
        // Kept so the result shows both ends; a phase entered during this update makes before
        // differ from Phase.
        Flying before = Phase;
        // A fresh report each update, so every request and sound cue lasts one update only.
        var step = new StepReport();
        switch (Phase)
        {
            case Flying.DashOntoScreen:
                // The reach result is ignored; only the wait ends the dash.
                Approach(BabyMetroidCutsceneFlightDefinitions.ArrivalPoint, camera);
                if (wait.Step())
                {
                    // Seeded here because Steer turns from the current heading and builds on the
                    // current speed.
                    heading = BabyMetroidCutsceneFlightDefinitions.CurveStartHeading;
                    speed = BabyMetroidCutsceneFlightDefinitions.CurveSpeed;
                    Enter(new Flying.CurveTowardMotherBrainHead(), BabyMetroidCutsceneDefinitions.CurveUpdates);
                }
                break;
            case Flying.CurveTowardMotherBrainHead:
                // Turns by CurveTurn per update but tops out at FaceSpeed, as the next phase does.
                Steer(BabyMetroidCutsceneFlightDefinitions.CurveTargetHeading, BabyMetroidCutsceneFlightDefinitions.CurveTurn,
                    BabyMetroidCutsceneFlightDefinitions.FaceSpeed);
                if (wait.Step())
                    Enter(new Flying.GetRightUpInMotherBrainsFace(), BabyMetroidCutsceneDefinitions.FaceApproachUpdates);
                break;
            case Flying.GetRightUpInMotherBrainsFace:
                Steer(BabyMetroidCutsceneFlightDefinitions.FaceTargetHeading, BabyMetroidCutsceneFlightDefinitions.FaceTurn,
                    BabyMetroidCutsceneFlightDefinitions.FaceSpeed);
                if (wait.Step())
                    Enter(new Flying.LatchOntoMotherBrain());
                break;
            case Flying.LatchOntoMotherBrain:
                // The target follows the head each update; on reach, the latch sound and the
                // draining animation start in the same update.
                if (Latch(motherBrainHead + BabyMetroidCutsceneFlightDefinitions.BrainLatchOffset,
                        BabyMetroidCutsceneFlightDefinitions.BrainDrainAcceleration,
                        BabyMetroidCutsceneFlightDefinitions.BrainLatchReach))
                {
                    step.LatchSoundQueued = true;
                    step.StartedAnimation = MotherBrainBabySegment.DrainingMotherBrain;
                    Enter(new Flying.SetMotherBrainToStumbleBack());
                }
                break;
            // A one-update phase: Enter runs unconditionally, so the late fight's stumble request
            // is made exactly once.
            case Flying.SetMotherBrainToStumbleBack:
                RideOn(motherBrainHead + BabyMetroidCutsceneFlightDefinitions.BrainLatchOffset);
                LateFight.RequestBabyStumbleBackward();
                Enter(new Flying.ActivateRainbowBeamAndMotherBrainBody());
                break;
            // Also one update long, so the beam interrupt is requested once.
            case Flying.ActivateRainbowBeamAndMotherBrainBody:
                RideOn(motherBrainHead + BabyMetroidCutsceneFlightDefinitions.BrainLatchOffset);
                LateFight.InterruptFinalBeamForBabyDrain();
                Enter(new Flying.WaitForMotherBrainToTurnToCorpse());
                break;
            // No timer: the baby rides the head until the late fight reports the corpse state.
            case Flying.WaitForMotherBrainToTurnToCorpse:
                RideOn(motherBrainHead + BabyMetroidCutsceneFlightDefinitions.BrainLatchOffset);
                if (LateFight.State.Phase2CorpseState == MotherBrainPhase2CorpseState.Corpse)
                    Enter(new Flying.StopDraining(), BabyMetroidCutsceneDefinitions.StopDrainingUpdates);
                break;
            case Flying.StopDraining:
                RideOn(motherBrainHead + BabyMetroidCutsceneFlightDefinitions.BrainLatchOffset);
                // When the wait ends, one dust cloud is queued per offset around the baby's
                // current whole position.
                if (wait.Step())
                {
                    step.StartedAnimation = MotherBrainBabySegment.IdlePulse;
                    foreach (Offset16<RoomPixels> offset in BabyMetroidCutsceneDefinitions.ReleaseDustOffsets)
                        step.ReleaseDustClouds.Add(new BabyMetroidReleaseDustRequest(
                            place.Position.Whole + offset, DustExplosionAnimation.SmallDustCloud));
                    Enter(new Flying.LetGoAndSpawnDustClouds(), BabyMetroidCutsceneDefinitions.LetGoUpdates);
                }
                break;
            // No motion is set; velocity stays zero from the last RideOn, so the baby hangs in
            // place.
            case Flying.LetGoAndSpawnDustClouds:
                if (wait.Step())
                    Enter(new Flying.MoveToTheCeiling());
                break;
            case Flying.MoveToTheCeiling:
                // Keeps the current X and flies straight to the Y of RightEdgePoint.
                if (Approach(new Position16<RoomPixels>(place.Position.Whole.X, BabyMetroidCutsceneFlightDefinitions.RightEdgePoint.Y), camera))
                    Enter(new Flying.MoveToSamus());
                break;
            case Flying.MoveToSamus:
                // The target moves with Samus and is recomputed every update.
                if (Approach(samus.Position.Whole + BabyMetroidCutsceneFlightDefinitions.SamusLatchOffset, camera))
                    Enter(new Flying.LatchOntoSamus());
                break;
            case Flying.LatchOntoSamus:
                // Uses TargetReach rather than the brain's reach.
                if (Latch(samus.Position.Whole + BabyMetroidCutsceneFlightDefinitions.SamusLatchOffset,
                        BabyMetroidCutsceneFlightDefinitions.SamusLatchAcceleration,
                        BabyMetroidCutsceneFlightDefinitions.TargetReach))
                    Enter(new Flying.HealSamusToFullHealth());
                break;
            case Flying.HealSamusToFullHealth:
                RideOn(samus.Position.Whole + BabyMetroidCutsceneFlightDefinitions.SamusLatchOffset);
                // Adds one point per update, clamped to MaxHealth: Samus at 95 of 99 reaches 99 on
                // the fourth update, and the phase changes then.
                samus.Health = Math.Min(samus.MaxHealth, samus.Health + 1);
                if (samus.Health >= samus.MaxHealth)
                    Enter(new Flying.IdleUntilNoHealth());
                break;
            case Flying.IdleUntilNoHealth:
                RideOn(samus.Position.Whole + BabyMetroidCutsceneFlightDefinitions.SamusLatchOffset);
                // In this class only onion ring hits lower the health this waits on.
                if (place.Health < BabyMetroidCutsceneDefinitions.FinalChargeHealth)
                    Enter(new Flying.ReleaseSamus());
                break;
            case Flying.ReleaseSamus:
                // One update long; velocity was zeroed by the last RideOn, so the baby stays put.
                step.AmbientCrySoundQueued = true;
                Enter(new Flying.StareDownMotherBrain());
                break;
            case Flying.StareDownMotherBrain:
                // X tracks the head's X plus an offset; Y is fixed.
                if (Approach(new Position16<RoomPixels>(motherBrainHead.X + BabyMetroidCutsceneFlightDefinitions.StareDownOffsetX,
                        BabyMetroidCutsceneFlightDefinitions.StareDownY), camera))
                    Enter(new Flying.FlyToRightEdge());
                break;
            case Flying.FlyToRightEdge:
                if (Approach(BabyMetroidCutsceneFlightDefinitions.RightEdgePoint, camera))
                    Enter(new Flying.MoveToFinalChargeStart());
                break;
            case Flying.MoveToFinalChargeStart:
                // Uses ChargeStartDivisor in place of the gentle default, and prepares the late
                // fight once on arrival.
                if (Approach(BabyMetroidCutsceneFlightDefinitions.FinalChargeStart, camera,
                        BabyMetroidCutsceneFlightDefinitions.ChargeStartDivisor))
                {
                    LateFight.PrepareForFinalBabyMetroidAttack();
                    Enter(new Flying.InitiateFinalCharge());
                }
                break;
            case Flying.InitiateFinalCharge:
                // Zeroed so FinalCharge, entered on the next update, starts from rest.
                velocity = PixelVelocity<RoomPixels>.Zero;
                Enter(new Flying.FinalCharge());
                break;
            case Flying.FinalCharge:
                Approach(BabyMetroidCutsceneFlightDefinitions.FinalChargeAim + BabyMetroidCutsceneFlightDefinitions.FinalChargeOffset,
                    camera, BabyMetroidCutsceneFlightDefinitions.FinalChargeDivisor);
                // Ends at or below FinalVolleyHealth: the attack runs once, the baby stops and the
                // fatal blow animation starts.
                if (place.Health <= BabyMetroidCutsceneDefinitions.FinalVolleyHealth)
                {
                    LateFight.ExecuteFinalBabyMetroidAttack();
                    velocity = PixelVelocity<RoomPixels>.Zero;
                    step.StartedAnimation = MotherBrainBabySegment.TakingFatalBlow;
                    Enter(new Flying.TakeFinalBlow(), BabyMetroidCutsceneDefinitions.FatalBlowShakeUpdates);
                }
                break;
            case Flying.TakeFinalBlow:
                if (wait.Step())
                    Enter(new Flying.PlaySamusTheme(), BabyMetroidCutsceneDefinitions.SamusThemeUpdates);
                break;
            case Flying.PlaySamusTheme:
                if (wait.Step())
                {
                    // The hyper beam turns on only when the theme wait ends.
                    samus.EnableHyperBeam();
                    Enter(new Flying.PrepareSamusForHyperBeam(), BabyMetroidCutsceneDefinitions.HyperBeamPreparationUpdates);
                }
                break;
            case Flying.PrepareSamusForHyperBeam:
                if (wait.Step())
                {
                    // Reset so the death fade starts at its first image.
                    fadeStep = 0;
                    Enter(new Flying.DeathSequence(), BabyMetroidCutsceneDefinitions.FadeToBlackStepUpdates);
                }
                break;
            case Flying.DeathSequence:
                // Only StepDeath leaves this phase, for PauseAfterFade.
                StepDeath(step, frameCounter, random);
                break;
            case Flying.PauseAfterFade:
                if (wait.Step())
                {
                    // Reset again so the recovery lights reuse the same index from zero.
                    fadeStep = 0;
                    Enter(new Flying.LetSamusRainbowSomeMore(), BabyMetroidCutsceneDefinitions.RainbowSomeMoreUpdates);
                }
                break;
            case Flying.LetSamusRainbowSomeMore:
                // One image per update while any remain, independent of the wait. With three
                // images, updates one to three show images 0, 1 and 2; if the wait is shorter, the
                // rest never show.
                if (fadeStep < MotherBrainFadeDefinitions.RecoveryLights.Images.Count)
                    step.RecoveryLightsImage = MotherBrainFadeDefinitions.RecoveryLights.Images[fadeStep++];
                if (wait.Step())
                {
                    // Deletion, the phase 3 recovery call and the move to FinalCutscene happen
                    // together, once.
                    step.BabyDeleted = true;
                    IsDeleted = true;
                    LateFight.BeginPhase3RecoveryFromBabyCutscene();
                    Enter(new Flying.FinalCutscene());
                }
                break;
            // Nothing runs; velocity was zeroed before the pause and stays so.
            case Flying.FinalCutscene:
                break;
            default:
                // Any Flying phase missing from this switch throws.
                throw new InvalidOperationException($"Undefined {nameof(BabyMetroidCutscenePhase)} {Phase}.");
        }

        // The one move per update, made after the phase; phases that rode on a target zeroed
        // velocity, so the snap stands.
        place.Position = place.Position.MovedBy(velocity);
        return new BabyMetroidCutsceneStepResult(before, Phase, step.BabyDeleted, step.LatchSoundQueued,
            step.ReleaseDustClouds, step.AmbientCrySoundQueued, step.DeathExplosion, step.BabyFadeImage,
            step.RecoveryLightsImage, step.StartedAnimation, step.Visibility);
    }

    /// <summary>
    /// The baby falls while it explodes, and fades a step at a time; once the last fade image has
    /// shown below the fade line it is hidden for the pause.
    /// </summary>
    private void StepDeath(StepReport step, int frameCounter, int random)
    {
        // Gravity gathers the fall, and the drag caps it.
        velocity = new PixelVelocity<RoomPixels>(
            SignedEightEight.Zero,
            SignedEightEight.Min(BabyMetroidCutsceneFlightDefinitions.DeathFallDrag,
                velocity.Y + BabyMetroidCutsceneFlightDefinitions.DeathFallGravity));
        // Explodes only on updates whose frame counter is a multiple of the interval. The low five
        // bits of random give the X offset and the next five give the Y, each 0 to 31 less 16:
        // random 0x3E0 gives (-16, 15).
        if (frameCounter % BabyMetroidCutsceneDefinitions.DeathExplosionIntervalUpdates == 0)
            step.DeathExplosion = new DustExplosionRequest(
                place.Position.Whole + new Offset16<RoomPixels>((random & 0x1F) - 16, ((random >> 5) & 0x1F) - 16),
                DustExplosionAnimation.SmallExplosion,
                MotherBrainSoundDefinitions.Explosion);
        // Falling and explosions run every update; the fade advances only when the wait ends.
        if (!wait.Step())
            return;
        IReadOnlyList<MotherBrainFadeImage> images = MotherBrainFadeDefinitions.BabyFade.Images;
        // Each image shows once and then holds for another FadeToBlackStepUpdates.
        if (fadeStep < images.Count)
        {
            step.BabyFadeImage = images[fadeStep++];
            wait.LastFor(BabyMetroidCutsceneDefinitions.FadeToBlackStepUpdates);
        }
        else if (place.Position.Whole.Y >= BabyMetroidCutsceneDefinitions.FadeToBlackLineY)
        {
            // Only after the last image, and once the baby has reached FadeToBlackLineY, does it
            // stop, hide and pause.
            velocity = PixelVelocity<RoomPixels>.Zero;
            step.Visibility = BabyMetroidVisibilityRequest.Hide;
            Enter(new Flying.PauseAfterFade(), BabyMetroidCutsceneDefinitions.AfterFadeUpdates);
        }
        else
        {
            // Not there yet, so the check runs again next update.
            wait.LastFor(1);
        }
    }

    /// <summary>
    /// A count of zero or less leaves the wait as it was, so untimed phases must not rely on it.
    /// </summary>
    private void Enter(Flying phase, int updates = 0)
    {
        Phase = phase;
        if (updates > 0)
            wait.LastFor(updates);
    }

    /// <summary>
    /// Turns the heading toward the target by the given turn a step, gaining speed toward the
    /// given speed, and flies along it.
    /// </summary>
    private void Steer(RotationAngle target, RotationAngle turn, SignedEightEight topSpeed)
    {
        // Signed turn from the current heading to the target; its sign picks the turning
        // direction.
        int apart = target.TurnFrom(heading);
        // The size of one turn step, measured from zero.
        int most = turn.TurnFrom(RotationAngle.Zero);
        // Snaps to the target once within one turn, so the heading never overshoots and swings
        // back.
        heading = Math.Abs(apart) <= most ? target : heading + (apart < 0 ? -turn : turn);
        // Speed grows by CurveSpeedStep per update until it reaches topSpeed.
        speed = SignedEightEight.Min(topSpeed, speed + BabyMetroidCutsceneFlightDefinitions.CurveSpeedStep);
        var angle = new TrigonometryAngle(heading.Sector(RotationAngle.StepsPerTurn));
        // X comes from the sine of the heading, and Y from the sine a quarter turn on, negated.
        velocity = new PixelVelocity<RoomPixels>(
            Along(angle),
            Along(angle + TrigonometryAngle.QuarterTurn).Negated());
    }

    /// <summary>
    /// Scales speed in 256ths of a pixel by the signed sine and divides by 256, truncating toward
    /// zero. If SignedSine returned 128, a speed of 512 (two pixels) would give 256, one pixel.
    /// </summary>
    private SignedEightEight Along(TrigonometryAngle angle) =>
        SignedEightEight.FromTwoHundredFiftySixthsOfPixel(
            speed.InTwoHundredFiftySixthsOfPixel * Trigonometry.SignedSine(angle) / 256);

    /// <summary>
    /// Gathers speed toward the target, each axis by its distance over the divisor, and reports
    /// whether the baby is within reach of it.
    /// </summary>
    private bool Approach(Position16<RoomPixels> target, Position16<RoomPixels> camera,
        int divisor = BabyMetroidCutsceneFlightDefinitions.GentleAccelerationDivisor)
    {
        // This is the position from the end of the previous update, since Step moves only after
        // the phase.
        Position16<RoomPixels> at = place.Position.Whole;
        // X is clamped to ApproachMaximumSpeed both ways and checks off-screen only through the
        // passed lambda; Y is passed through unclamped.
        velocity = new PixelVelocity<RoomPixels>(
            SignedEightEight.Max(-BabyMetroidCutsceneFlightDefinitions.ApproachMaximumSpeed,
                SignedEightEight.Min(BabyMetroidCutsceneFlightDefinitions.ApproachMaximumSpeed,
                    BabyMetroidGradualAcceleration.AccelerateHorizontally(at.X, target.X, velocity.X, divisor,
                        BabyMetroidCutsceneFlightDefinitions.ApproachWrongWaySpeed, () => IsOffScreen(camera)))),
            BabyMetroidGradualAcceleration.AccelerateVertically(at.Y, target.Y, velocity.Y, divisor));
        // Reach is tested before this update's move.
        return Within(target, BabyMetroidCutsceneFlightDefinitions.TargetReach);
    }

    /// <summary>
    /// Closes on the target at a fixed acceleration; once within reach the baby stops and rides
    /// on it.
    /// </summary>
    private bool Latch(Position16<RoomPixels> target, SignedEightEight acceleration, Extent16<RoomPixels> reach)
    {
        // Within reach, the baby snaps onto the target and stops instead of accelerating.
        if (Within(target, reach))
        {
            RideOn(target);
            return true;
        }

        Position16<RoomPixels> at = place.Position.Whole;
        // Each axis changes by the fixed acceleration per update, clamped, through Toward.
        velocity = new PixelVelocity<RoomPixels>(
            Toward(DistanceAcrossRoomEdge.Apart(at.X, target.X), velocity.X, acceleration),
            Toward(DistanceAcrossRoomEdge.Apart(at.Y, target.Y), velocity.Y, acceleration));
        return false;
    }

    /// <summary>
    /// A positive gap lowers the axis speed and a negative one raises it, each clamped at
    /// ApproachMaximumSpeed; a zero gap zeroes the axis at once. For example, a gap of 10 with
    /// speed 0 and acceleration 0.25 gives -0.25, then -0.5, and so on until the cap.
    /// </summary>
    private static SignedEightEight Toward(int apart, SignedEightEight axis, SignedEightEight acceleration) =>
        apart > 0
            ? SignedEightEight.Max(-BabyMetroidCutsceneFlightDefinitions.ApproachMaximumSpeed, axis - acceleration)
            : apart < 0
                ? SignedEightEight.Min(BabyMetroidCutsceneFlightDefinitions.ApproachMaximumSpeed, axis + acceleration)
                : SignedEightEight.Zero;

    /// <summary>
    /// Zeroing velocity keeps the move at the end of Step from shifting the baby off the target.
    /// </summary>
    private void RideOn(Position16<RoomPixels> target)
    {
        velocity = PixelVelocity<RoomPixels>.Zero;
        place.Position = place.Position.WithWhole(target);
    }

    /// <summary>
    /// Both axes must lie inside the reach, inclusive, measured with DistanceAcrossRoomEdge.
    /// </summary>
    private bool Within(Position16<RoomPixels> target, Extent16<RoomPixels> reach) =>
        DistanceAcrossRoomEdge.Between(place.Position.Whole.X, target.X) <= reach.X
        && DistanceAcrossRoomEdge.Between(place.Position.Whole.Y, target.Y) <= reach.Y;

    /// <summary>Off screen once the baby lies more than a sprite's width outside the camera.</summary>
    private bool IsOffScreen(Position16<RoomPixels> camera)
    {
        // Measured at the baby's X plus 16.
        int screenX = CameraPastRoomEdge.FromCamera(place.Position.Whole.X + 16, camera.X);
        // Off screen when the baby lies before the room, or when the screen X falls outside 0 to
        // 287.
        return OffRoomPlaces.LiesBeforeRoom(place.Position.Whole.X) || screenX < 0 || screenX >= 288;
    }

    /// <summary>What one step changed, gathered while the phase runs.</summary>
    private sealed class StepReport
    {
        internal bool BabyDeleted;
        internal bool LatchSoundQueued;
        /// <summary>
        /// Filled only when StopDraining's wait ends.
        /// </summary>
        internal List<BabyMetroidReleaseDustRequest> ReleaseDustClouds { get; } = [];
        internal bool AmbientCrySoundQueued;
        internal DustExplosionRequest? DeathExplosion;
        internal MotherBrainFadeImage? BabyFadeImage;
        internal MotherBrainFadeImage? RecoveryLightsImage;
        internal MotherBrainBabySegment? StartedAnimation;
        /// <summary>
        /// Defaults to Unchanged, so only the death fade's hide changes what is shown.
        /// </summary>
        internal BabyMetroidVisibilityRequest Visibility = BabyMetroidVisibilityRequest.Unchanged;
    }
}
