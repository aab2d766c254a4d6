using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// One rainbow-beam attack of the late fight. The neck extends, the head
/// charges and backs away, and the neck lowers to fire. The beam then widens
/// and aims at Samus, pushes her toward the wall and pins her there. While the
/// floor shakes it drains her Energy and ammo. It then narrows and releases
/// her. Once she has landed, the attack either repeats or moves on to
/// finishing her off.
/// </summary>
internal sealed partial class MotherBrainRainbowAttackPhases : IStateGraphNode
{
    private readonly MotherBrainRainbowBeamSamusMovement _movement;
    private readonly MotherBrainLateFightState _state;

    internal MotherBrainRainbowAttackPhases(
        MotherBrainRainbowBeamSamusMovement movement,
        MotherBrainLateFightState state)
    {
        _movement = movement;
        _state = state;
    }

    /// <summary>
    /// Read through the late-fight state on each use rather than kept as a separate field.
    /// </summary>
    private MotherBrainEnemyState Encounter => _state.Encounter;

    public RotationAngle AngularWidth { get; internal set; }

    /// <summary>
    /// The beam-sound attempts. Each running update counts one attempt and
    /// requests the rainbow-beam sound. An active beam starts with seven
    /// attempts; <see cref="UpdateCountdown.Ended"/> means no attempts are
    /// left.
    /// </summary>
    public UpdateCountdown SoundAttempts { get; internal set; } =
        UpdateCountdown.Ended();

    /// <summary>
    /// The explosion timer. An explosion is requested on the update the timer
    /// runs out, and the timer is then set to last 9 updates again.
    /// </summary>
    public BossCountdown ExplosionTimer { get; } = new();

    /// <summary>
    /// The next explosion offset in the cycling explosion list.
    /// </summary>
    public ListStep<Offset16<RoomPixels>> NextExplosion { get; private set; } =
        FirstExplosion;

    /// <summary>
    /// Each read builds a fresh step at the start of the explosion list.
    /// </summary>
    private static ListStep<Offset16<RoomPixels>> FirstExplosion =>
        ListStep<Offset16<RoomPixels>>.FirstOf(
            MotherBrainBeamDefinitions.ExplosionOffsets);

    /// <summary>
    /// True while the active beam is on screen: the rainbow-beam stage from
    /// the push toward the wall, through the pin and the draining, to the
    /// release narrowing.
    /// </summary>
    public bool BeamActive =>
        _state.Stage == MotherBrainLateFightStage.RainbowBeam &&
        _state.RainbowPhase is
            MotherBrainRainbowPhase.MoveSamusTowardWall or
            MotherBrainRainbowPhase.PinSamusToWall or
            MotherBrainRainbowPhase.StartDrainingSamus or
            MotherBrainRainbowPhase.DrainingSamus or
            MotherBrainRainbowPhase.FinishFiring;

    /// <summary>
    /// Starts the active beam. It sets the firing head, the narrowest width,
    /// the first explosion and its timer, and seven sound attempts. It also
    /// sets the slow bobbing neck motion and puts Samus into drained mode.
    /// The next update pushes her toward the wall.
    /// </summary>
    internal void StartActiveBeam(SamusState samus)
    {
        Ensure.NotNull(samus);

        _state.SetHeadAnimation(MotherBrainHeadSegment.FiringRainbowBeam);
        // This drops whatever width the widening phase reached. The active beam widens again from
        // the narrowest width.
        AngularWidth = MotherBrainBeamDefinitions.RainbowNarrowestWidth;
        // Each attack restarts the explosion cycle at the first offset, wherever the previous
        // attack stopped.
        NextExplosion = FirstExplosion;
        // The first explosion uses a 1-update timer rather than the 9-update gap used between
        // later explosions.
        ExplosionTimer.LastFor(1);
        SoundAttempts = UpdateCountdown.Lasting(7);
        // This is set to true again by the first update that still has sound attempts left.
        _state.RainbowBeamSoundPlaying = false;
        // Phase 4 switched the neck to fast lowering, so the slow bobbing motion has to be set
        // again here.
        Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Slow;
        Encounter.NeckMovementEnabled = true;
        Encounter.LowerNeckMovement = MotherBrainNeckMovement.BobDown;
        Encounter.UpperNeckMovement = MotherBrainNeckMovement.BobUp;

        // With 700 Energy or more she is drained standing, otherwise unable to stand.
        if (samus.Health >= 700)
        {
            samus.Drained.SetupForRainbowBeamAbleToStand(samus);
        }
        else
        {
            samus.Drained.SetupForRainbowBeamUnableToStand(samus);
        }

        _state.RainbowPhase = MotherBrainRainbowPhase.MoveSamusTowardWall;
    }

    /// <summary>
    /// Enters a rainbow-beam attack. It sets the neutral head and the slow
    /// bobbing neck motion, then waits a pause before charging.
    /// </summary>
    internal void BeginExtendingNeckForAttack()
    {
        _state.SetHeadAnimation(MotherBrainHeadSegment.NeutralPhase2);
        Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Slow;
        Encounter.NeckMovementEnabled = true;
        Encounter.LowerNeckMovement = MotherBrainNeckMovement.BobDown;
        Encounter.UpperNeckMovement = MotherBrainNeckMovement.BobUp;
        _state.RainbowPhase = MotherBrainRainbowPhase.StartCharging;
        Encounter.PhaseTimer.LastFor(257);
    }

    /// <summary>
    /// One widening step and its aim. The width rises by
    /// <see cref="MotherBrainBeamDefinitions.RainbowWidthStep"/> up to
    /// <see cref="MotherBrainBeamDefinitions.RainbowWidestWidth"/>, and the
    /// beam turns to Samus.
    /// </summary>
    private void IncreaseWidthAndAim(SamusState samus)
    {
        RotationAngle widened = AngularWidth + MotherBrainBeamDefinitions.RainbowWidthStep;
        // The width is capped at the widest. A step that would pass it lands exactly on the widest
        // width.
        AngularWidth = widened > MotherBrainBeamDefinitions.RainbowWidestWidth
            ? MotherBrainBeamDefinitions.RainbowWidestWidth
            : widened;
        AimBeamAtSamus(samus);
    }

    /// <summary>
    /// The beam effects shared by every active phase:
    /// <list type="bullet">
    /// <item>the sound attempts;</item>
    /// <item>the rainbow colours;</item>
    /// <item>the widening and aim, or only the aim at full width;</item>
    /// <item>the explosion timer.</item>
    /// </list>
    /// </summary>
    private void RunContinuingBeamEffects(
        SamusState samus,
        MotherBrainRainbowBeamGrowth growth,
        MotherBrainRainbowBeamStepRequests requests)
    {
        // While attempts remain, each update counts one and requests the sound.
        if (SoundAttempts.IsRunning)
        {
            // With seven attempts, the sound is requested on the first seven updates that run the
            // beam effects. The widening phase does not run them, so counting starts with the push
            // toward the wall.
            SoundAttempts.Count();
            _state.RainbowBeamSoundPlaying = true;
            requests.Start(MotherBrainStepEffect.RainbowBeamSound);
        }

        requests.Start(MotherBrainStepEffect.RainbowColours);

        // Draining also passes Widening. Once the width is capped at the widest, that only aims.
        // FinishFiring passes FullWidth so the width does not grow back while it narrows.
        if (growth == MotherBrainRainbowBeamGrowth.Widening)
        {
            IncreaseWidthAndAim(samus);
        }
        else
        {
            AimBeamAtSamus(samus);
        }

        // This is overwritten on every update. It is null on every update where the timer is still
        // running.
        requests.Explosion = StepExplosionTimer();
    }

    private void AimBeamAtSamus(SamusState samus)
    {
        RotationAngle angle = SamusGrappleMovement.CalculateAngleFromXY(
            samus.Position.Whole - (
                _state.BrainPosition +
                MotherBrainFightDefinitions.BeamOffset));
        // The vector runs from the beam origin (brain position plus beam offset) to Samus's
        // whole-pixel position. The stored beam angle is a half turn minus that vector's angle,
        // not the angle itself.
        _movement.RainbowBeamAngle = RotationAngle.HalfTurn - angle;
    }

    private MotherBrainRainbowExplosionRequest? StepExplosionTimer()
    {
        if (ExplosionTimer.StepKeepsRunning())
        {
            return null;
        }

        ExplosionTimer.LastFor(9);
        Offset16<RoomPixels> explosion = NextExplosion.Entry;
        // The step cycles, so after the last offset the list continues again from the first.
        NextExplosion = NextExplosion.NextInCycle;
        return new MotherBrainRainbowExplosionRequest(explosion);
    }

    // -- drained-mode draining --

    /// <summary>
    /// One draining repetition's Energy drain: 2 per update, or 1 with the
    /// Varia Suit. Energy never goes below 0.
    /// </summary>
    private static void DamageSamusDueToRainbowBeam(SamusState samus)
    {
        int drain = samus.EquippedItems.HasAny(SamusEquipmentFlags.VariaSuit)
            ? 1
            : 2;
        int remaining = samus.Health - drain;
        // The drain can overshoot zero. For example, 1 Energy minus 2 gives -1, which is stored as
        // 0.
        samus.Health = remaining >= 1 ? remaining : 0;
    }

    /// <summary>
    /// One draining repetition's ammo drain. When the missile drain cadence
    /// is due, missiles and super missiles each drop by one. Power bombs drop
    /// by one on every repetition.
    /// </summary>
    private static void DecrementAmmoDueToRainbowBeam(
        SamusState samus, int enemyPassCount)
    {
        // The missile and super missile drain depends on the enemy pass count. Power bombs drop on
        // every repetition, as long as any remain.
        if (MotherBrainCadenceDefinitions.RainbowMissileDrain.IsDue(
                enemyPassCount))
        {
            samus.Missiles = DecrementOneAmmoType(
                samus, samus.Missiles, HudItem.Missile);
            samus.SuperMissiles = DecrementOneAmmoType(
                samus, samus.SuperMissiles, HudItem.SuperMissile);
        }

        samus.PowerBombs = DecrementOneAmmoType(
            samus, samus.PowerBombs, HudItem.PowerBomb);
    }

    private static int DecrementOneAmmoType(
        SamusState samus, int current, HudItem selectedItem)
    {
        // An empty count stays at 0 and leaves the selection alone. The selection and auto-cancel
        // changes happen only on the step from 1 to 0.
        if (current == 0)
        {
            return 0;
        }

        int decremented = current - 1;
        if (decremented >= 1)
        {
            return decremented;
        }

        // Out of that ammo: a matching selection goes back to the beam, and
        // the auto-cancelled item is cleared.
        if (samus.SelectedHudItem == selectedItem)
        {
            samus.SelectedHudItem = HudItem.Beam;
        }

        // This is cleared whenever this ammo type runs out, whether or not the selection matched.
        samus.AutoCancelledItem = null;
        return 0;
    }

    /// <summary>
    /// One update of whichever <see cref="MotherBrainRainbowPhase"/> the beam is
    /// in.
    /// </summary>
    internal bool Run(
        SamusState samus,
        RainbowBeamAttackFrame frame,
        MotherBrainRainbowBeamStepRequests requests)
    {
        // PhaseTimer is shared by every phase. Each phase that steps it follows a phase that set
        // it: 257 before StartCharging and WaitForCharge, 17 before StartFiring, 1 before the pin,
        // 300 before draining, and 129 before the decision.
        MotherBrainRainbowPhase phase = _state.RainbowPhase;
        switch (phase)
        {
            case MotherBrainRainbowPhase.ExtendNeck:
                return SetUpBeamAttack();
            case MotherBrainRainbowPhase.StartCharging:
                return ChargeOnceNeckExtends();
            case MotherBrainRainbowPhase.RetractNeck:
                return BackAwayToCharge();
            case MotherBrainRainbowPhase.WaitForCharge:
                return WaitForCharge(requests);
            case MotherBrainRainbowPhase.ExtendNeckDown:
                return LowerNeckToFire(requests);
            case MotherBrainRainbowPhase.StartFiring:
                return WidenBeamUntilItTakesHold(samus, frame, requests);
            case MotherBrainRainbowPhase.MoveSamusTowardWall:
                return PushSamusToWall(samus, requests);
            case MotherBrainRainbowPhase.PinSamusToWall:
                return PinSamusToWall(samus, requests);
            case MotherBrainRainbowPhase.StartDrainingSamus:
                return StartDrainingSamus(requests);
            case MotherBrainRainbowPhase.DrainingSamus:
                return DrainSamus(samus, frame, requests);
            case MotherBrainRainbowPhase.FinishFiring:
                return NarrowBeamAndReleaseSamus(samus, requests);
            case MotherBrainRainbowPhase.LetSamusFall:
                return LetSamusFall(samus);
            case MotherBrainRainbowPhase.WaitForSamusToLand:
                return WaitForSamusToLand(samus, requests);
            case MotherBrainRainbowPhase.LowerHead:
                return StartPauseBeforeDeciding();
            case MotherBrainRainbowPhase.DecideNextAction:
                return FireAgainOrFinishSamusOff(samus);
            default:
                // An unknown phase throws rather than leaving the attack stalled with no effect.
                throw new InvalidOperationException($"Undefined MotherBrainRainbowPhase {phase}.");
        }
    }

    // PHASE 0 — sets up the neck extension for a new attack.
    internal bool SetUpBeamAttack()
    {
        BeginExtendingNeckForAttack();
        // The next update already steps the 257-update pause set in BeginExtendingNeckForAttack.
        return false;
    }

    // PHASE 1 — once the pause has run out, shows the charging head.
    internal bool ChargeOnceNeckExtends()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.SetHeadAnimation(MotherBrainHeadSegment.ChargingRainbowBeam);
            _state.RainbowPhase = MotherBrainRainbowPhase.RetractNeck;
            return true;
        }

        return false;
    }

    // PHASE 2 — the body walks back really slowly. Once it is there, the
    // head retracts and a pause starts.
    internal bool BackAwayToCharge()
    {
        if (_state.RequestWalkBackward(
            40,
            MotherBrainWalkSpeed.ReallySlow))
        {
            _state.RetractHead();
            _state.RainbowPhase = MotherBrainRainbowPhase.WaitForCharge;
            Encounter.PhaseTimer.LastFor(257);
            return true;
        }

        return false;
    }

    // PHASE 3 — once the pause runs out, plays the charge sound. The neck
    // then lowers.
    internal bool WaitForCharge(MotherBrainRainbowBeamStepRequests requests)
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            requests.Start(MotherBrainStepEffect.ChargeSound);
            _state.RainbowPhase = MotherBrainRainbowPhase.ExtendNeckDown;
            return true;
        }

        return false;
    }

    // PHASE 4 — the neck lowers fast into the firing pose, and Samus's
    // projectile cooldown is set.
    internal bool LowerNeckToFire(
        MotherBrainRainbowBeamStepRequests requests)
    {
        // Samus's projectile cooldown is set to 8 here, cleared to 0 when the active beam starts,
        // and set to 8 again on release.
        requests.SamusProjectileCooldown = 8;
        Encounter.LowerNeckMovement = MotherBrainNeckMovement.Lower;
        Encounter.UpperNeckMovement = MotherBrainNeckMovement.Lower;
        Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Fast;
        _state.RainbowPhase = MotherBrainRainbowPhase.StartFiring;
        Encounter.PhaseTimer.LastFor(17);
        return true;
    }

    // PHASE 5 — widens until the timer runs out, then starts the active beam.
    // The timer is held while a power bomb is active.
    internal bool WidenBeamUntilItTakesHold(
        SamusState samus,
        RainbowBeamAttackFrame frame,
        MotherBrainRainbowBeamStepRequests requests)
    {
        IncreaseWidthAndAim(samus);
        // The && short-circuits, so while a power bomb is active the timer is not stepped at all.
        // The width still grows every update.
        if (!frame.PowerBombActive && Encounter.PhaseTimer.StepRunsOut())
        {
            // This clears the cooldown set when the neck started lowering, once the beam takes
            // hold.
            requests.SamusProjectileCooldown = 0;
            StartActiveBeam(samus);
        }

        return false;
    }

    // PHASE 6 — pushes Samus toward the wall. Once she reaches the vertical
    // boundary, PHASE 7 pins her.
    internal bool PushSamusToWall(
        SamusState samus,
        MotherBrainRainbowBeamStepRequests requests)
    {
        RunContinuingBeamEffects(
            samus,
            MotherBrainRainbowBeamGrowth.Widening,
            requests);

        requests.Movement = _movement.MoveTowardWall(samus);
        // Movement was assigned on the line above, so Value is read from this update's push.
        if (requests.Movement.Value.ReachedVerticalBoundary)
        {
            _state.RainbowPhase = MotherBrainRainbowPhase.PinSamusToWall;
            // A 1-update hold, so the pin phase lasts only briefly before the draining starts.
            Encounter.PhaseTimer.LastFor(1);
        }

        return false;
    }

    // PHASE 7 — keeps her against the wall. When the hold lapses, the
    // earthquake starts and the draining begins.
    internal bool PinSamusToWall(
        SamusState samus,
        MotherBrainRainbowBeamStepRequests requests)
    {
        RunContinuingBeamEffects(
            samus,
            MotherBrainRainbowBeamGrowth.Widening,
            requests);

        requests.Movement = _movement.MoveTowardWall(samus);
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            // This is a short 8-update earthquake for the pin. The draining phase replaces it with
            // a 299-update one.
            requests.StartEarthquake(
                MotherBrainDeathDefinitions.RainbowBeamEarthquake,
                8);
            _state.RainbowPhase = MotherBrainRainbowPhase.StartDrainingSamus;
        }

        return false;
    }

    // PHASE 8a — starts the draining timer and a longer earthquake.
    internal bool StartDrainingSamus(
        MotherBrainRainbowBeamStepRequests requests)
    {
        _state.RainbowPhase = MotherBrainRainbowPhase.DrainingSamus;
        // At 2 Energy per repetition, a 300-update drain takes up to about 600 Energy, or about
        // 300 with the Varia Suit. Power bombs can drop by up to about 300 over the same span.
        Encounter.PhaseTimer.LastFor(300);
        requests.StartEarthquake(
            MotherBrainDeathDefinitions.RainbowBeamEarthquake,
            299);
        return true;
    }

    // PHASE 8b — one draining repetition per update, until the timer runs
    // out. Each repetition runs the beam effects, drains Energy and ammo,
    // and pulls Samus toward the middle of the wall.
    internal bool DrainSamus(
        SamusState samus,
        RainbowBeamAttackFrame frame,
        MotherBrainRainbowBeamStepRequests requests)
    {
        RunContinuingBeamEffects(
            samus,
            MotherBrainRainbowBeamGrowth.Widening,
            requests);

        DamageSamusDueToRainbowBeam(samus);
        DecrementAmmoDueToRainbowBeam(samus, frame.EnemyPassCount);

        requests.Movement =
            MotherBrainRainbowBeamSamusMovement.MoveTowardMiddleOfWall(samus);
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.RainbowPhase = MotherBrainRainbowPhase.FinishFiring;
        }

        return false;
    }

    // PHASE 9 — narrows the beam. At the narrowest width the beam ends, the
    // earthquake and the sound stop, and Samus is released to fall.
    internal bool NarrowBeamAndReleaseSamus(
        SamusState samus,
        MotherBrainRainbowBeamStepRequests requests)
    {
        RunContinuingBeamEffects(
            samus,
            MotherBrainRainbowBeamGrowth.FullWidth,
            requests);
        // The aim above uses the width from before this step. The narrowing takes effect from the
        // next update.
        AngularWidth -= MotherBrainBeamDefinitions.RainbowWidthStep;

        // Reaching exactly the narrowest width does not end the beam. Only the next step that
        // would go below it clamps the width and releases Samus.
        if (AngularWidth < MotherBrainBeamDefinitions.RainbowNarrowestWidth)
        {
            AngularWidth = MotherBrainBeamDefinitions.RainbowNarrowestWidth;
            _movement.BeginFallingAfterRainbowBeam();
            requests.Start(MotherBrainStepEffect.BeamEnded);
            requests.StopEarthquake();
            _state.RainbowBeamSoundPlaying = false;
            // Control is unlocked only once the beam has narrowed fully. Until then, the
            // drained-mode setup from the start of the active beam stays in effect.
            samus.Control.Unlock();
            requests.SamusProjectileCooldown = 8;
            _state.RainbowPhase = MotherBrainRainbowPhase.LetSamusFall;
        }

        return false;
    }

    internal bool LetSamusFall(SamusState samus)
    {
        // Falling is started in two places: the beam movement at release, and drained mode here.
        // The landing check below steps the beam movement's fall.
        samus.Drained.LetFall(samus);
        _state.RainbowPhase = MotherBrainRainbowPhase.WaitForSamusToLand;
        return true;
    }

    // PHASE 10 — Samus falls. Once she reaches the vertical boundary, the
    // head lowers (PHASE 11).
    internal bool WaitForSamusToLand(
        SamusState samus,
        MotherBrainRainbowBeamStepRequests requests)
    {
        requests.Movement = _movement.StepFallingAfterRainbowBeam(samus);
        if (requests.Movement.Value.ReachedVerticalBoundary)
        {
            _state.RainbowPhase = MotherBrainRainbowPhase.LowerHead;
        }

        return false;
    }

    // PHASE 11 — starts a pause before the decision (PHASE 12).
    internal bool StartPauseBeforeDeciding()
    {
        _state.RainbowPhase = MotherBrainRainbowPhase.DecideNextAction;
        // The 129-update pause is stepped only by the decision phase. The Energy check runs once
        // the pause has run out.
        Encounter.PhaseTimer.LastFor(129);
        return false;
    }

    // PHASE 12 — with 400 Energy or more, Mother Brain fires again. Under
    // 400 she walks forward and moves on to finishing the player off.
    internal bool FireAgainOrFinishSamusOff(SamusState samus)
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            // Exactly 400 Energy counts as enough to fire again.
            if (samus.Health >= 400)
            {
                // Returning to ExtendNeck makes the next update start a fresh attack. The width,
                // explosions and sound attempts are reset only when that attack's active beam
                // starts.
                _state.RainbowPhase = MotherBrainRainbowPhase.ExtendNeck;
            }
            else
            {
                // The walk target is 16 pixels ahead of the body's current X.
                _state.RequestWalkForward(
                    _state.BodyPosition.X + 16,
                    MotherBrainWalkSpeed.ReallySlow);
                _state.BabyMetroidSpawned = false;
                _state.FinishOffPhase = MotherBrainFinishOffPhase.AttackUntilSamusIsLow;
            }
        }

        return false;
    }
}
