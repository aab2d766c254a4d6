/*
 * Tracks Samus' horizontal speed as a base speed plus an extra run speed, and layers a
 * speed-booster charge, a full-body glow and two trailing echoes on top of running momentum.
 * HandleExtraRunSpeed grows the extra speed while Dash is held during Running.
 * TryAdvanceSpeedBoosterAnimationStage counts the boost down toward its full stage, and that stage
 * turns on contact damage, the speed-booster glow in UpdateSpeedBoosterGlow and echo capture.
 * Cancelling momentum sends the echoes departing; AdvanceDepartingSpeedEchoes then moves them each
 * frame until both are gone, which returns the phase to capturing. Base speed is stepped from
 * records chosen by SpeedMedium and movement type, then combined, reduced by slowdown level and
 * clamped into a displacement.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using System;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>Owns Samus' horizontal speed, boost cadence, and expiring speed echoes.</summary>
[StateGraph]
public sealed partial class SamusHorizontalSpeedState : IStateGraphNode
{
    /// <summary>
    /// Consulted only while SpeedMedium is Air: when it holds a record for the movement type,
    /// Speeds returns that record instead of the air table's own.
    /// </summary>
    private readonly WaterSpeedsInAir<SamusMovementType, SamusHorizontalSpeeds> _waterSpeedsInAir;

    /// <summary>
    /// Passed both to the counter's per-frame countdown and to the cadence picked after the echo
    /// sound, so both steps follow the same restart setting.
    /// </summary>
    private readonly BoostRestartAfterEcho _boostRestart;

    /// <summary>
    /// Upper bound for SlowdownLevel's setter; CalculateTotalSpeed caps the level it applies at 4,
    /// so level 5 reduces speed the same as level 4.
    /// </summary>
    public const int LargestSlowdownLevel = 5;

    internal SamusHorizontalSpeedState(SamusCompatibility compatibility)
    {
        // The constructor rejects a null compatibility before reading either setting from it.
        Ensure.NotNull(compatibility);

        _waterSpeedsInAir = compatibility.WaterSpeedsInAir;
        _boostRestart = compatibility.BoostRestart;
    }

    /// <summary>
    /// Stepped by CalculateBaseSpeed and CalculateAerialBaseSpeed from the medium's records, and
    /// zeroed by ClearHorizontalVelocity.
    /// </summary>
    public required UnsignedSixteenSixteen BaseSpeed { get; set; }

    /// <summary>
    /// Grows only in HandleExtraRunSpeed, up to a cap that depends on the Speed Booster;
    /// DecelerateForNoTransition folds it into BaseSpeed.
    /// </summary>
    public required UnsignedSixteenSixteen ExtraRunSpeed { get; set; }

    /// <summary>
    /// Set on the first running frame with Dash held, and cleared by CancelRunningMomentum or by a
    /// pause without the Speed Booster; while it is set, ExtraRunSpeed survives frames without
    /// Dash.
    /// </summary>
    public required bool HasRunningMomentum { get; set; }

    public required SamusSpeedBoostCounter SpeedBoostCounter { get; set; }

    /// <summary>The full-body glow cadence shared by screw attack spins and an active speed boost.</summary>
    internal AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> FullBodyGlow { get; } =
        SamusGlowPlay.Starting(FullBodyGlowStart);

    /// <summary>The suit-shade play shown at its colour step.</summary>
    internal SuitShadeAtColourStep SuitShade { get; } = new();

    /// <summary>
    /// The boost counts as active only at its full stage; that gates contact damage, the
    /// speed-booster glow and echo capture.
    /// </summary>
    public bool IsActivelySpeedBoosting => SpeedBoostCounter.IsAtFullStage;

    private static SamusGlowSegment FullBodyGlowStart =>
        SamusGlowSegment.In(SamusGlow.ScrewAttack, SamusSuit.Power);

    /// <summary>Set when the boost reaches its full stage and the echo sound is requested.</summary>
    public required bool EchoSoundPlaying { get; set; }

    /// <summary>Contact damage published by the running step while the speed boost is at its full stage.</summary>
    public required SamusBodyAttack BodyAttack { get; set; }

    /// <summary>SMC clears `$7E0A68` before Samus' ordinary movement state machine runs. Other owners set a
    /// hazard afterwards on their own path, so the clear must not be treated as a generic backup restore.</summary>
    internal void BeginMovementWithoutBodyAttack()
    {
        BodyAttack = SamusBodyAttack.None;
    }

    /// <summary>One phase drives the turn-by-turn capture of both echoes and their departure.</summary>
    internal SpeedEchoPhase SpeedEchoPhase { get; set; }

    public bool SpeedEchoesDeparting => SpeedEchoPhase == SpeedEchoPhase.Departing;

    public UnsignedSixteenSixteen TotalSpeed { get; internal set; }

    public required int SlowdownLevel
    {
        get;
        // The setter passes the value through Ensure.BetweenInclusive against 0 to
        // LargestSlowdownLevel before storing it.
        set => field = Ensure.BetweenInclusive(0, LargestSlowdownLevel, value);
    }

    public required SamusAccelerationMode AccelerationMode { get; set; }

    /// <summary>SMC keeps one speed FSM. Whether the body is in water or lava decides which records its
    /// frames read, and there is no open water or lava frame in which that has to be decided all over again.</summary>
    internal SamusLiquidMedium SpeedMedium { get; set; }

    /// <summary>The medium transitions switch back to the air records. One caller at a time owns the medium,
    /// so the switch is reentrant rather than checking what it displaces.</summary>
    public void SelectAirSpeeds()
    {
        SpeedMedium = SamusLiquidMedium.Air;
    }

    public void SelectSpeedsFor(SamusLiquidMedium liquidMedium)
    {
        SpeedMedium = liquidMedium;
    }

    /// <summary>Advances Samus' optional extra run speed for the supplied controller input.</summary>
    public void HandleExtraRunSpeed(
        SamusMovementType movementType,
        GameplayAction controllerInput,
        bool speedBoosterEquipped,
        bool liquidImpeded = false)
    {
        // Liquid impediment, any movement type other than Running, or a released Dash stops
        // growth. Extra speed drops to zero only when there is no momentum, so a momentum run
        // keeps its speed through such frames; contact damage is still published.
        if (liquidImpeded
            || movementType != SamusMovementType.Running
            || !controllerInput.HasAny(GameplayAction.Dash))
        {
            if (!HasRunningMomentum)
            {
                ExtraRunSpeed = default;
            }

            PublishBoostContactDamage();
            return;
        }

        if (speedBoosterEquipped)
        {
            // With the Speed Booster, the first momentum frame starts a boost: the glow restarts
            // and the counter begins at stage 0.
            if (!HasRunningMomentum)
            {
                HasRunningMomentum = true;
                StartBoost();
            }

            // At the cap, speed is pinned to the cap instead of accelerating again, so it never
            // goes past the boosted cap.
            if (ExtraRunSpeed.ReadsAtCap(SamusHorizontalSpeedDefinitions.BoostedExtraRunSpeedCap))
            {
                ExtraRunSpeed = SamusHorizontalSpeedDefinitions.BoostedExtraRunSpeedCap;
                PublishBoostContactDamage();
                return;
            }

            AddExtraRunAcceleration();
            PublishBoostContactDamage();
            return;
        }

        // Without the Speed Booster, momentum starts with the counter set to NotBuilding instead
        // of being started as in StartBoost.
        if (!HasRunningMomentum)
        {
            HasRunningMomentum = true;
            SpeedBoostCounter = SamusSpeedBoostCounter.NotBuilding;
        }

        // The unboosted cap is applied the same way as the boosted one: pin at the cap, otherwise
        // add one step of acceleration.
        if (ExtraRunSpeed.ReadsAtCap(SamusHorizontalSpeedDefinitions.UnboostedExtraRunSpeedCap))
        {
            ExtraRunSpeed = SamusHorizontalSpeedDefinitions.UnboostedExtraRunSpeedCap;
            PublishBoostContactDamage();
            return;
        }

        AddExtraRunAcceleration();
        PublishBoostContactDamage();
    }

    /// <summary>Advances the speed-booster charge-stage countdown.</summary>
    public bool TryAdvanceSpeedBoosterAnimationStage(
        UnauthoredBoostCadence unauthoredBoostCadence,
        SamusMovementType movementType,
        GameplayAction controllerInput,
        int extraAnimationDelay,
        out int animationFrameTimer,
        Func<SoundQueueAdmission> requestEchoSound)
    {
        Ensure.NotNull(requestEchoSound);

        // The out timer stays zero on every path that returns false.
        animationFrameTimer = 0;

        GameplayAction runInput = controllerInput;
        // The same Running and Dash gate as HandleExtraRunSpeed, but momentum must already exist,
        // so the countdown cannot advance before HandleExtraRunSpeed has set momentum.
        if (!HasRunningMomentum
            || movementType != SamusMovementType.Running
            || !runInput.HasAny(GameplayAction.Dash))
        {
            return false;
        }

        // The counter counts down one run frame; only when it reports due does a stage advance or
        // a countdown reload happen.
        var (boostCounter, isDue) = SpeedBoostCounter.CountDownOneRun(_boostRestart);
        SpeedBoostCounter = boostCounter;

        if (!isDue)
        {
            return false;
        }

        SpeedBoostCadence? echoCadence = null;

        // A counter already at full stage skips the advance and only reloads its countdown from
        // the stage cadence.
        if (!SpeedBoostCounter.IsAtFullStage)
        {
            SpeedBoostCounter = SpeedBoostCounter.AdvanceStage();

            // Reaching the full stage on this advance flags the echo sound, requests it, and takes
            // the cadence from the restart setting together with the request's admission result.
            if (SpeedBoostCounter.IsAtFullStage)
            {
                EchoSoundPlaying = true;
                echoCadence = SamusRunningCadences.CadenceAfterEcho(_boostRestart, requestEchoSound());
            }
        }

        // When no echo sound was requested this frame, the cadence of the counter's current stage
        // is used.
        SpeedBoostCadence cadence = echoCadence ?? SamusRunningCadences.StageCadence(SpeedBoostCounter.Stage);
        SpeedBoostCounter = SpeedBoostCounter.WithCountdown(cadence.CountdownAfterAdvance);

        // The timer is extraAnimationDelay plus the cadence's delay for frame 0, added on a
        // wrapping countdown; for example 2 plus 3 gives 5 when no wrap occurs.
        var countdown = WrappingCountdown.Start(extraAnimationDelay);
        countdown = countdown.AddFrames(cadence.Delay(unauthoredBoostCadence, 0));

        animationFrameTimer = countdown.RemainingFrames;
        return true;
    }

    /// <summary>The boost delay of the current charge stage for the given run frame.</summary>
    internal int SpeedBoosterDelay(UnauthoredBoostCadence unauthoredBoostCadence, int frame)
    {
        // Reads only the stage cadence; the after-echo cadence picked in
        // TryAdvanceSpeedBoosterAnimationStage is not consulted here.
        return SamusRunningCadences.StageCadence(SpeedBoostCounter.Stage).Delay(unauthoredBoostCadence, frame);
    }

    /// <summary>Advances the suit glow for screw attack spins and an active speed boost.</summary>
    internal void UpdateSpeedBoosterGlow(
        SamusColours colours,
        SpeedBoosterGlowFrame frame)
    {
        Ensure.NotNull(colours);

        // A queued suit shade is taken and shown before any early return below, so suppression or
        // submersion does not hold it back.
        ShowDueSuitShade(colours, frame.EquippedItems);
        SamusSuit shownSuit = SamusSuits.ShownSuit(frame.EquippedItems);

        if (frame.SuppressActiveSpeedBoosterGlow)
        {
            return;
        }

        // Without the Gravity Suit, a submerged bottom boundary stops every glow update on this
        // frame, screw attack included.
        if (!frame.EquippedItems.HasAny(SamusEquipmentFlags.GravitySuit) && frame.BottomBoundarySubmerged)
        {
            return;
        }

        bool hasScrewAttack = frame.EquippedItems.HasAny(SamusEquipmentFlags.ScrewAttack);

        // For a spin jump with Screw Attack, SpinPlace picks a glow restart, the plain suit
        // colours or the next glow shade; NotSpinning is rejected because a spin jump is always
        // somewhere in its spin.
        if (frame.MovementType == SamusMovementType.SpinJumping && hasScrewAttack)
        {
            switch (frame.SpinPlace)
            {
                case SpinGlowPlace.Restarting:
                    FullBodyGlow.GoOnFrom(SamusGlowPlay.Before(FullBodyGlowStart));
                    break;

                case SpinGlowPlace.ShowsNormalColours:
                    SamusSuitShade.Show(colours, frame.EquippedItems);
                    break;

                case SpinGlowPlace.Glowing:
                    ShowNextScrewAttackShade(colours, shownSuit);
                    break;

                case SpinGlowPlace.NotSpinning:
                    throw new InvalidOperationException("A spin jump's animation stands somewhere in its spin.");

                default:
                    throw new InvalidOperationException($"Undefined {nameof(SpinGlowPlace)} {frame.SpinPlace}.");
            }
            return;
        }

        // Wall jumps glow only with Screw Attack and, unlike spin jumps, have no place that shows
        // the plain colours.
        if (frame.MovementType == SamusMovementType.WallJumping)
        {
            if (!hasScrewAttack)
            {
                return;
            }

            switch (frame.SpinPlace)
            {
                case SpinGlowPlace.Restarting:
                    FullBodyGlow.GoOnFrom(SamusGlowPlay.Before(FullBodyGlowStart));
                    break;

                case SpinGlowPlace.Glowing:
                    ShowNextScrewAttackShade(colours, shownSuit);
                    break;

                case SpinGlowPlace.NotSpinning:
                case SpinGlowPlace.ShowsNormalColours:
                    throw new InvalidOperationException(
                        $"A wall jump's animation stands at no {frame.SpinPlace} place.");

                default:
                    throw new InvalidOperationException($"Undefined {nameof(SpinGlowPlace)} {frame.SpinPlace}.");
            }
            return;
        }

        // Every other movement glows only while the boost is at its full stage.
        if (!IsActivelySpeedBoosting)
        {
            return;
        }

        // Steps the shared player through the rising speed-booster segment for the shown suit; a
        // null result means no shade change is due, so the colours are left untouched.
        PictureShade? shade = SamusGlowPlay.StepToNextShadeGoingOnIn(
            FullBodyGlow,
            SamusGlowSegment.In(SamusGlow.SpeedBoosterRising, shownSuit));

        if (shade is not { } nextShade)
        {
            return;
        }

        colours.ShowSuit(nextShade);
    }

    /// <summary>Queues the suit shade for its next colour step.</summary>
    public void ShowSuitShadeAtColourStep()
    {
        SuitShade.Show();
    }

    /// <summary>Shows the suit-shade colours only when its step is due.</summary>
    public bool ShowDueSuitShade(SamusColours colours, SamusEquipmentFlags equippedItems)
    {
        Ensure.NotNull(colours);

        // Take decides whether a shade step is due; when it is not, the colours are left alone and
        // false is returned.
        if (!SuitShade.Take())
        {
            return false;
        }

        SamusSuitShade.Show(colours, equippedItems);
        return true;
    }

    private void ShowNextScrewAttackShade(SamusColours colours, SamusSuit suit)
    {
        // The playback is read out, advanced by ref inside ShowNextShade, and written back with
        // GoOnFrom, so the shared player continues from the advanced position.
        AnimationPlayback<SamusGlowSegment> playback = FullBodyGlow.Playback;

        SamusGlowPlay.ShowNextShade(
            SamusGlowSegment.In(SamusGlow.ScrewAttack, suit),
            ref playback,
            colours);
        FullBodyGlow.GoOnFrom(playback);
    }

    /// <summary>Records a position into the next speed echo when a capture is due while boosting; the two
    /// echoes are captured in turn.</summary>
    public bool CaptureSpeedEchoPosition(int gameTimeFrames, Position16<RoomPixels> position)
    {
        Ensure.AtLeastZero(gameTimeFrames);

        // Captures happen only at full boost stage and on frames the capture cadence marks due;
        // every other frame returns false with no change.
        if (!IsActivelySpeedBoosting || !SamusCadenceDefinitions.SpeedEchoCapture.IsDue(gameTimeFrames))
        {
            return false;
        }

        // Dispatches on the phase, and each capture flips it; successive due captures therefore
        // fill First, Second, First, Second, while Departing records nothing.
        return EchoCaptures[SpeedEchoPhase](this, position);
    }

    /// <summary>Each capturing phase records its echo and hands over to the other.
    /// Nothing is recorded while echoes are departing.</summary>
    private static IdentityTable<
            SpeedEchoPhase,
            Func<SamusHorizontalSpeedState, Position16<RoomPixels>, bool>>
        EchoCaptures => field ??= new(new Dictionary<
            SpeedEchoPhase,
            Func<SamusHorizontalSpeedState, Position16<RoomPixels>, bool>>
        {
            [SpeedEchoPhase.CapturingFirst] = static (speed, position) =>
            {
                speed.SpeedEchoes[SpeedEcho.First].Position = position;
                speed.SpeedEchoPhase = SpeedEchoPhase.CapturingSecond;
                return true;
            },

            [SpeedEchoPhase.CapturingSecond] = static (speed, position) =>
            {
                speed.SpeedEchoes[SpeedEcho.Second].Position = position;
                speed.SpeedEchoPhase = SpeedEchoPhase.CapturingFirst;
                return true;
            },

            [SpeedEchoPhase.Departing] = static (_, _) => false,
        });

    /// <summary>
    /// There are exactly two echoes with fixed keys; the dictionary is read-only to callers, but
    /// each echo's position and speed are changed in place.
    /// </summary>
    public IReadOnlyDictionary<SpeedEcho, SamusSpeedEcho> SpeedEchoes { get; } =
        new Dictionary<SpeedEcho, SamusSpeedEcho>
        {
            [SpeedEcho.First] = new(),
            [SpeedEcho.Second] = new(),
        };

    public void ClearSpeedEchoes()
    {
        // Resetting the phase to CapturingFirst also ends any departure in progress.
        SpeedEchoPhase = SpeedEchoPhase.CapturingFirst;

        foreach (SamusSpeedEcho echo in SpeedEchoes.Values)
        {
            echo.Clear();
        }
    }

    private void StartBoost()
    {
        // The glow restarts from its start segment, and the counter begins at stage 0 with the
        // countdown of the stage-0 cadence.
        SamusGlowPlay.RestartAfter(FullBodyGlow, FullBodyGlowStart, 1);
        SpeedBoostCounter = new(0, SamusRunningCadences.StageCadence(0).CountdownAfterAdvance);
    }

    private void AddExtraRunAcceleration()
    {
        // No cap is checked here; both callers compare against the cap before adding.
        ExtraRunSpeed += SamusMovementDefinitions.HorizontalMotion.ExtraRunAcceleration;
    }

    private void PublishBoostContactDamage()
    {
        // Sets the attack only at full stage and never clears it; BeginMovementWithoutBodyAttack
        // does the clearing before movement runs.
        if (IsActivelySpeedBoosting)
        {
            BodyAttack = SamusBodyAttack.SpeedBooster;
        }
    }

    public void CancelRunningMomentum(SamusFacingDirection facing)
    {
        // The momentum, boost, glow and shade resets apply only when momentum was held; the echo
        // departure below runs either way.
        if (HasRunningMomentum)
        {
            HasRunningMomentum = false;
            SpeedBoostCounter = SamusSpeedBoostCounter.NotBuilding;

            SamusGlowPlay.Restart(FullBodyGlow, FullBodyGlowStart);
            SuitShade.Show();
        }

        // Echoes that are already departing keep the departure speed they started with.
        if (!SpeedEchoesDeparting)
        {
            // Starting a departure gives both echoes a speed of 8 toward the facing side, so
            // facing Left sends them leftward and any other facing sends them rightward.
            SpeedEchoPhase = SpeedEchoPhase.Departing;

            int departureSpeed = 8.Toward(
                facing == SamusFacingDirection.Left ? HorizontalDirection.Left : HorizontalDirection.Right);
            foreach (SamusSpeedEcho echo in SpeedEchoes.Values)
            {
                echo.DepartureSpeed = departureSpeed;
            }
        }
    }

    /// <summary>Reconciles the boost at a pause. With the Speed Booster equipped, running momentum whose boost
    /// is not building starts a fresh boost; without it, momentum, glow, boost counter and echoes are cleared
    /// outright.</summary>
    public void ReconcilePauseSpeedBoosterState(bool speedBoosterEquipped)
    {
        if (speedBoosterEquipped)
        {
            // Only momentum whose counter is not building gets a fresh boost; a building or full
            // boost is left as it is.
            if (HasRunningMomentum && !SpeedBoostCounter.IsBuilding)
            {
                StartBoost();
            }

            return;
        }

        // Without the Speed Booster, the echoes are cleared outright rather than sent departing as
        // CancelRunningMomentum would.
        HasRunningMomentum = false;
        SamusGlowPlay.Restart(FullBodyGlow, FullBodyGlowStart);
        SpeedBoostCounter = SamusSpeedBoostCounter.NotBuilding;
        ClearSpeedEchoes();
    }

    public void ClearHorizontalMomentum(SamusFacingDirection facingDirection)
    {
        // Momentum is cancelled first, so the echoes depart with the given facing before the
        // speeds are zeroed.
        CancelRunningMomentum(facingDirection);
        ClearHorizontalVelocity();
    }

    /// <summary>Zeros the speeds without touching running momentum or boost state.</summary>
    public void ClearHorizontalVelocity()
    {
        ExtraRunSpeed = default;
        BaseSpeed = default;
        AccelerationMode = SamusAccelerationMode.Accelerating;
    }

    /// <summary>Rebuilding movement without a movement transition cannot inherit deceleration. Echoes still
    /// depart after a running surface, so facing remains owned by the caller.</summary>
    public void StopForNoTransition(SamusFacingDirection facingDirection)
    {
        AccelerationMode = SamusAccelerationMode.Accelerating;
        CancelRunningMomentum(facingDirection);
    }

    public void DecelerateForNoTransition(SamusMomentumResponse response, SamusFacingDirection facingDirection)
    {
        switch (response)
        {
            // With base speed, extra run speed is folded in so deceleration removes both; for
            // example base 2.0 and extra 1.5 become base 3.5, extra 0, mode Decelerating.
            case SamusMomentumResponse.Decelerate when HasBaseSpeed:
                BaseSpeed += ExtraRunSpeed;
                ExtraRunSpeed = default;
                AccelerationMode = SamusAccelerationMode.Decelerating;
                break;

            // Decelerate with zero base speed ends up the same as Stop: the mode returns to
            // Accelerating.
            case SamusMomentumResponse.Decelerate:
            case SamusMomentumResponse.Stop:
                AccelerationMode = SamusAccelerationMode.Accelerating;
                break;

            // None and KillRunSpeed are rejected, since this fallback only decelerates or stops.
            case SamusMomentumResponse.None:
            case SamusMomentumResponse.KillRunSpeed:
            default:
                throw new ArgumentOutOfRangeException(
                    nameof(response),
                    response,
                    "A no-transition fallback decelerates or stops.");
        }

        // Momentum is cancelled after the mode is set, so the echoes start departing in every
        // accepted case.
        CancelRunningMomentum(facingDirection);
    }

    public void AdvanceDepartingSpeedEchoes(Position16<RoomPixels> samusPosition)
    {
        if (!SpeedEchoesDeparting)
        {
            return;
        }

        // First is moved before Second; FinishDepartingSpeedEchoFrame then checks whether both
        // have gone.
        AdvanceDepartingSpeedEcho(SpeedEcho.First, samusPosition);
        AdvanceDepartingSpeedEcho(SpeedEcho.Second, samusPosition);
        FinishDepartingSpeedEchoFrame();
    }

    /// <summary>Throws one echo ahead along its captured departure speed; past Samus, it flies offscreen.</summary>
    internal void AdvanceDepartingSpeedEcho(SpeedEcho echo, Position16<RoomPixels> samusPosition)
    {
        // Guarded again because callers can reach this method directly, outside
        // AdvanceDepartingSpeedEchoes.
        if (!SpeedEchoesDeparting)
        {
            return;
        }

        SamusSpeedEcho departingEcho = SpeedEchoes[echo];
        // An echo without a position, either cleared or already flown off, is left as it is.
        if (departingEcho.Position is not { } position)
        {
            return;
        }

        int nextXSubpixels = position.X;
        int nextYSubpixels = position.Y;

        // Y moves 2 per frame toward Samus' Y; for example echo Y 100 against Samus Y 105 becomes
        // 102.
        if (nextYSubpixels != samusPosition.Y)
        {
            nextYSubpixels = nextYSubpixels < samusPosition.Y
                ? nextYSubpixels + 2
                : nextYSubpixels - 2;
        }

        int departureSpeed = departingEcho.DepartureSpeed;
        nextXSubpixels += departureSpeed;

        // A leftward echo has passed once it is strictly left of Samus' X, a rightward one once it
        // reaches or passes it; for example X 90 plus 8 against Samus X 96 gives 98, and the echo
        // is cleared.
        bool hasPassedSamus = departureSpeed < 0
            ? nextXSubpixels < samusPosition.X
            : nextXSubpixels >= samusPosition.X;

        departingEcho.Position = hasPassedSamus
            ? null
            : Position16<RoomPixels>.Of(nextXSubpixels, nextYSubpixels);
    }

    /// <summary>Returns the departures to capture-ready once both echoes have flown offscreen.</summary>
    internal void FinishDepartingSpeedEchoFrame()
    {
        // The phase returns to CapturingFirst only when neither echo has a position.
        if (SpeedEchoesDeparting && SpeedEchoes.Values.All(echo => echo.Position is null))
        {
            SpeedEchoPhase = SpeedEchoPhase.CapturingFirst;
        }
    }

    internal SamusHorizontalSpeeds Speeds(SamusMovementType movementType)
    {
        // In air, an entry in the water-speeds-in-air table replaces the air record for that
        // movement type.
        if (SpeedMedium == SamusLiquidMedium.Air
            && _waterSpeedsInAir.TryRead(movementType, out SamusHorizontalSpeeds liquidSpeeds))
        {
            return liquidSpeeds;
        }

        // Otherwise the record comes from the current medium's table, looked up through
        // Ensure.Listed by movement type.
        return Ensure.Listed(SamusHorizontalSpeedDefinitions.ByMedium[SpeedMedium], movementType);
    }

    public UnsignedSixteenSixteen CalculateBaseSpeed(SamusMovementType movementType)
    {
        SamusHorizontalSpeeds speeds = Speeds(movementType);
        return CalculateBaseSpeed(speeds);
    }

    internal UnsignedSixteenSixteen CalculateBaseSpeed(SamusHorizontalSpeeds entry)
    {
        // Any mode other than Accelerating (Decelerating or Turning) subtracts deceleration; once
        // the whole part passes zero, speed snaps to zero and the mode goes back to Accelerating.
        if (AccelerationMode != SamusAccelerationMode.Accelerating)
        {
            BaseSpeed -= entry.Deceleration;

            if (SamusSpeedMagnitude.HasPassedZero(BaseSpeed.Whole))
            {
                BaseSpeed = default;
                AccelerationMode = SamusAccelerationMode.Accelerating;
            }

            return BaseSpeed;
        }

        BaseSpeed += entry.Acceleration;

        // Acceleration is capped at the record's maximum speed.
        if (BaseSpeed.ReadsPastLimit(entry.MaximumSpeed))
        {
            BaseSpeed = entry.MaximumSpeed;
        }

        return BaseSpeed;
    }

    public AerialBaseSpeedResult CalculateAerialBaseSpeed(SamusMovementType movementType)
    {
        SamusHorizontalSpeeds speeds = Speeds(movementType);

        // Unlike CalculateBaseSpeed, the aerial step decelerates only while Turning; Decelerating
        // mode accelerates here. The result's flag is true only on frames that hit the cap.
        if (AccelerationMode == SamusAccelerationMode.Turning)
        {
            BaseSpeed -= speeds.Deceleration;

            if (SamusSpeedMagnitude.HasPassedZero(BaseSpeed.Whole))
            {
                BaseSpeed = default;
                AccelerationMode = SamusAccelerationMode.Accelerating;
            }

            return new AerialBaseSpeedResult(BaseSpeed, false);
        }

        BaseSpeed += speeds.Acceleration;

        if (BaseSpeed.ReadsPastLimit(speeds.MaximumSpeed))
        {
            BaseSpeed = speeds.MaximumSpeed;
            return new AerialBaseSpeedResult(BaseSpeed, true);
        }

        return new AerialBaseSpeedResult(BaseSpeed, false);
    }

    internal UnsignedSixteenSixteen CalculateTotalSpeed(UnsignedSixteenSixteen baseSpeed)
    {
        // The sum of base and extra speed is passed to Halved with the slowdown level capped at 4,
        // and the result is kept in TotalSpeed.
        TotalSpeed = (baseSpeed + ExtraRunSpeed).Halved(Math.Min(SlowdownLevel, 4));

        return TotalSpeed;
    }

    public SignedSixteenSixteen CalculateDisplacement(
        HorizontalDirection side,
        UnsignedSixteenSixteen baseSpeed,
        SignedSixteenSixteen extraDisplacement)
    {
        // Total speed becomes a displacement toward the given side and is added to the extra
        // displacement; the whole-pixel part is then clamped to between -15 and 15.
        SignedSixteenSixteen displacement =
            CalculateTotalSpeed(baseSpeed).AsDisplacement().Toward(side) + extraDisplacement;

        return ClampDisplacement(displacement);
    }

    /// <summary>
    /// True for any nonzero base speed; DecelerateForNoTransition uses it to choose between
    /// deceleration and a stop.
    /// </summary>
    public bool HasBaseSpeed => BaseSpeed != default;

    private static SignedSixteenSixteen ClampDisplacement(SignedSixteenSixteen displacement)
    {
        return displacement.WithWholePixelsClamped(-15, 15);
    }
}
