using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Animals.Artwork;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// The Dachora species: its definition, fixed constants, and behaviour.
/// </summary>
/// <remarks>
/// A body is constructed by <see cref="InitializeDachora"/> and run by
/// <see cref="RunDachoraMain"/>; a speed-boost echo is constructed by
/// <see cref="InitializeDachoraEcho"/>. Once a body is in play, later echo
/// placements join that body's own <see cref="DachoraEchoTrail"/>, and the
/// body places them behind itself while it shinesparks.
/// </remarks>
internal sealed partial class DachoraBehavior : IEnemySpecies, IEnemySpawnFactory<DachoraSpawnSettings>
{
    private readonly EnemyTerrain _terrain;
    private readonly EnemyPartOffers _partOffers;
    private readonly EnemyAudioQueue _audio;

    internal DachoraBehavior(
        EnemyTerrain terrain,
        EnemyPartOffers partOffers,
        EnemyAudioQueue audio)
    {
        _terrain = terrain;
        _partOffers = partOffers;
        _audio = audio;
    }

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        DachoraSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        Ensure.NotNull(settings, nameof(settings));

        if (settings.Role == DachoraRole.SpeedBoostEcho)
        {
            // An echo created here joins no trail. Only placements routed through
            // TrailJoining.CreateLater are joined.
            return EnemyOccupant.Running(new DachoraEchoEntity(occupant, place, common, settings));
        }

        DachoraEntity body = new(this, occupant, place, common, settings);
        // Later Dachora placements go through this body's joiner. Echoes join this body's trail. A
        // further body calls Create again and offers a joiner bound to its own trail.
        _partOffers.Offer<DachoraSpawnSettings>(
            EnemyDefinitionId.Dachora,
            new TrailJoining(this, body.State.Echoes).CreateLater);

        return EnemyOccupant.Running(body);
    }

    // --- The variation's type ---

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
        [EnemyDefinitionId.Dachora];

    // --- Constructing Dachoras and echoes ---

    internal static DachoraEchoState InitializeDachoraEcho(
        DachoraSpawnSettings settings,
        RoomEnemyPlace place)
    {
        DachoraEchoState state = new();

        PrepareDachoraPlace(place);
        state.Playback = new AnimationPlayback<DachoraSegment>(
            DachoraAnimations.StartingWith(settings.Facing == HorizontalDirection.Right
                ? DachoraSegment.EchoRight
                : DachoraSegment.EchoLeft), AnimationPlace.StartOfAnimation);

        return state;
    }

    internal static DachoraEnemyState InitializeDachora(
        DachoraSpawnSettings settings,
        RoomEnemyPlace place)
    {
        DachoraEnemyState state = new(DachoraAction.WaitingForSamus)
        {
            Facing = settings.Facing,
        };

        PrepareDachoraPlace(place);
        state.Playback = new AnimationPlayback<DachoraSegment>(
            DachoraAnimations.StartingWith(settings.Facing == HorizontalDirection.Right
                ? DachoraSegment.IdleRight
                : DachoraSegment.IdleLeft), AnimationPlace.StartOfAnimation);

        return state;
    }

    private static void PrepareDachoraPlace(RoomEnemyPlace place)
    {
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.Frame = EnemyFrameId.PointAtOrigin;
        place.AnimationClock.Restart();
    }

    // --- The body's behaviour ---

    private void RunDachoraMain(
        RoomEnemyPlace place,
        DachoraEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        RunDachoraMainForDachoraAction[state.Action](place, state, samus, level);
    }

    /// <summary>
    /// The body's behaviour for each state.
    /// </summary>
    private IdentityTable<DachoraAction, Action<RoomEnemyPlace, DachoraEnemyState, SamusState, RoomLevelData>>
        RunDachoraMainForDachoraAction
    {
        // The table is built once per behaviour on first use. Its handlers capture this instance
        // for terrain and audio.
        get =>
            field ??= new(new Dictionary<DachoraAction, Action<RoomEnemyPlace, DachoraEnemyState, SamusState, RoomLevelData>>
            {
                [DachoraAction.WaitingForSamus] = (place, state, samus, level) =>
                    RunDachoraWaiting(place, state, samus, level),

                [DachoraAction.BlinkingBeforeRun] = (place, state, _, _) =>
                    RunDachoraBlinking(place, state),

                [DachoraAction.RunningLeft] = (place, state, _, level) =>
                    RunDachoraLeft(place, state, level),

                [DachoraAction.RunningRight] = (place, state, _, level) =>
                    RunDachoraRight(place, state, level),

                [DachoraAction.ChargingShinespark] = (place, state, _, _) =>
                    RunDachoraCharging(place, state),

                [DachoraAction.Shinesparking] = (place, state, samus, level) =>
                    RunDachoraShinespark(place, state, samus, level),

                [DachoraAction.Falling] = (place, state, samus, level) =>
                    RunDachoraFalling(place, state, samus, level),
            });
    }

    /// <summary>
    /// Wakes the body when Samus comes within range on both axes, firing the
    /// activation sound and starting the blink before the run.
    /// </summary>
    private void RunDachoraWaiting(
        RoomEnemyPlace place,
        DachoraEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        // Even while waiting, the body settles onto the floor every update.
        _terrain.MoveEnemyVertically(level, place, DachoraMotionDefinitions.WaitingFloorProbe);

        FixedPosition<RoomPixels> position = place.Position;
        // Both tests use strict less-than. A Samus exactly 64 pixels away vertically, or exactly
        // 96 horizontally, does not wake the body.
        bool woken = DachoraWithinAxis(position.Y.Whole, samus.Position.Y.Whole, 64)
            && DachoraWithinAxis(position.X.Whole, samus.Position.X.Whole, 96);

        if (!woken)
        {
            return;
        }

        StartDachoraAnimation(place, state,
            state.Facing == HorizontalDirection.Right
                ? DachoraSegment.BlinkRight
                : DachoraSegment.BlinkLeft);
        state.Action = DachoraAction.BlinkingBeforeRun;
        state.StartBlinking(120);
        _audio.QueueEnemySound(EnemySoundEffectDefinitions.DachoraActivationSound, SoundRequestPriority.Normal);
    }

    /// <summary>
    /// Holds the blinking glow frames until the count runs out, then breaks
    /// into the facing direction's running animation.
    /// </summary>
    private static void RunDachoraBlinking(RoomEnemyPlace place, DachoraEnemyState state)
    {
        if (!state.PhaseTimer.StepEnds())
        {
            return;
        }

        StartDachoraAnimation(place, state,
            state.Facing == HorizontalDirection.Right
                ? DachoraSegment.RunningRight
                : DachoraSegment.RunningLeft);
        state.Action = state.Facing == HorizontalDirection.Right
            ? DachoraAction.RunningRight
            : DachoraAction.RunningLeft;
        state.SetGlowCycle(DachoraGlowCycleDefinitions.RunStart);
    }

    /// <summary>
    /// Advances the body leftward by its accelerated speed. On hitting a wall
    /// or passing the left turning point, it turns to run right from a
    /// standstill with its colours reset.
    /// </summary>
    private void RunDachoraLeft(
        RoomEnemyPlace place,
        DachoraEnemyState state,
        RoomLevelData level)
    {
        // AccelerateDachora returns a non-negative magnitude. Leftward movement needs it negated.
        SignedSixteenSixteen speed = -AccelerateDachora(place, state, level);

        // A true result from this call means a wall stopped the body, as in RunDachoraRight. So
        // `moved` is true on a wall hit, and the slope alignment runs only when the body was not
        // blocked.
        bool moved = _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, speed);
        if (!moved)
        {
            EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, place);
        }

        // The body keeps running left while unblocked and at X 96 or more. At X 95, or on a wall
        // hit, it turns right.
        if (!moved && place.Position.X.Whole >= 96)
        {
            return;
        }

        StartDachoraAnimation(place, state, DachoraSegment.RunningRight);
        state.Action = DachoraAction.RunningRight;
        state.SetGlowCycle(DachoraGlowCycleDefinitions.RunStart);
        state.Facing = HorizontalDirection.Right;
        // The run restarts from a standstill, so the speed glow only returns once maximum speed is
        // reached again.
        state.Speed = SignedSixteenSixteen.Zero;
        ShowDachoraColours(place, DachoraColourPhase.Default, 0);
    }

    /// <summary>
    /// Advances the body rightward by its accelerated speed. A wall turns it
    /// back to run left; reaching the right turning point starts the
    /// shinespark charge.
    /// </summary>
    private void RunDachoraRight(
        RoomEnemyPlace place,
        DachoraEnemyState state,
        RoomLevelData level)
    {
        SignedSixteenSixteen speed = AccelerateDachora(place, state, level);

        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, speed))
        {
            _audio.QueueEnemySound(EnemySoundEffectDefinitions.DachoraSpeedBoosterSoundStop, SoundRequestPriority.Normal);
            StartDachoraAnimation(place, state, DachoraSegment.RunningLeft);
            state.Action = DachoraAction.RunningLeft;
            state.Facing = HorizontalDirection.Left;
            state.Speed = SignedSixteenSixteen.Zero;
            // Cleared rather than RunStart, so the speed-booster sound is not queued when the
            // leftward run next reaches maximum.
            state.SetGlowCycle(DachoraGlowCycleDefinitions.Cleared);
            ShowDachoraColours(place, DachoraColourPhase.Default, 0);
            return;
        }

        EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, place);

        // The right turning point is X 1152. At that point or beyond, the charge starts instead of
        // the run continuing.
        if (place.Position.X.Whole < 1152)
        {
            return;
        }

        StartDachoraAnimation(place, state, DachoraSegment.ChargeRight);
        state.Action = DachoraAction.ChargingShinespark;
        state.StartCharging(60);
        state.SetGlowCycle(DachoraGlowCycleDefinitions.Cleared);
        // The charge pose sits 8 pixels lower. RunDachoraCharging lifts the body back by 8 before
        // launch.
        place.Position = place.Position.WithWholeY(place.Position.Y.Whole + 8);
        _audio.QueueEnemySound(EnemySoundEffectDefinitions.DachoraChargeSound, SoundRequestPriority.Normal);
    }

    /// <summary>
    /// Builds the body's running speed: the speed-boost glow and sound once at
    /// maximum speed, a press toward the floor, and acceleration toward the
    /// maximum, switching to a faster run animation at set speeds.
    /// </summary>
    internal SignedSixteenSixteen AccelerateDachora(
        RoomEnemyPlace place,
        DachoraEnemyState state,
        RoomLevelData level)
    {
        // The glow and sound run only when speed was already at maximum on entry. The update that
        // first reaches maximum does not glow yet.
        if (state.Speed >= DachoraMotionDefinitions.MaximumSpeed)
        {
            if (state.GlowCycleIsAtRunStart)
            {
                // The sound is queued only while the glow cycle is at RunStart. Runs that begin
                // with Cleared reach top speed silently.
                _audio.QueueEnemySound(EnemySoundEffectDefinitions.DachoraSpeedBoosterSound, SoundRequestPriority.Normal);
            }

            if (state.TickGlowCycle())
            {
                ShowDachoraColours(place, DachoraColourPhase.Speed, state.GlowFrame);
                state.AdvanceSpeedGlow();
            }
        }

        // The body is pressed toward the floor before the horizontal move on every running update.
        _terrain.MoveEnemyVertically(level, place, DachoraMotionDefinitions.RunningFloorPress);

        if (state.Speed < DachoraMotionDefinitions.MaximumSpeed)
        {
            SignedSixteenSixteen accelerated = state.Speed + DachoraMotionDefinitions.Acceleration;
            state.Speed = accelerated;

            // The check is for exact equality, and every turn, landing and launch resets Speed to
            // zero. FastRunSpeed and MaximumSpeed must therefore be reachable from zero in whole
            // steps of Acceleration, or the run animation never speeds up. Only two speed-ups are
            // possible before speed stops climbing.
            if (accelerated == DachoraMotionDefinitions.FastRunSpeed
                || accelerated == DachoraMotionDefinitions.MaximumSpeed)
            {
                // Only the animation is swapped. The other playback fields are kept as they were.
                state.Playback = state.Playback with
                {
                    Animation = DachoraAnimations.StartingWith(FasterDachoraRun(state.Playback.PlayingSegment)),
                };
            }
        }

        return state.Speed;
    }

    /// <summary>
    /// Glows through the charge count, then launches: the trail timer and
    /// every echo's lifetime are ended, the vertical acceleration is cleared,
    /// the body is lifted, and every echo starts its shinespark animation.
    /// </summary>
    private void RunDachoraCharging(RoomEnemyPlace place, DachoraEnemyState state)
    {
        StepDachoraShineGlow(place, state);

        if (!state.PhaseTimer.StepEnds())
        {
            return;
        }

        StartDachoraAnimation(place, state, DachoraSegment.EchoRight);
        state.Action = DachoraAction.Shinesparking;

        // The list is read once and used for both the lifetime reset and the animation restart.
        IReadOnlyList<DachoraTrailEcho> echoes = state.Echoes.Joined;
        // Ending the trail timer lets the first shinespark update place an echo at once.
        state.TrailTimer = UpdateCountdown.Ended();

        foreach (DachoraTrailEcho echo in echoes)
        {
            // Ending every lifetime frees all echoes. Placement restarts from the first one, and
            // each freed echo hides itself on its next update.
            echo.State.Lifetime = UpdateCountdown.Ended();
        }
        state.VerticalAcceleration = SignedSixteenSixteen.Zero;

        // This undoes the 8-pixel drop made when charging began, so the launch starts from the
        // running height.
        place.Position = place.Position.WithWholeY(place.Position.Y.Whole - 8);
        _audio.QueueEnemySound(EnemySoundEffectDefinitions.DachoraLaunchSound, SoundRequestPriority.Normal);

        DachoraSegment shinesparkSegment = state.Facing == HorizontalDirection.Right
            ? DachoraSegment.EchoRight
            : DachoraSegment.EchoLeft;

        foreach (DachoraTrailEcho echo in echoes)
        {
            echo.State.Playback = StartedDachoraAnimation(echo.Place, shinesparkSegment);
        }
    }

    /// <summary>
    /// Rises with Samus's gravity building up as acceleration, each step
    /// capped at 15 pixels, while the echoes are placed behind. Hitting the
    /// ceiling turns the body around and starts its fall.
    /// </summary>
    private void RunDachoraShinespark(
        RoomEnemyPlace place,
        DachoraEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        StepDachoraShineGlow(place, state);
        // Echoes are placed before this update's rise, so each one lands where the body was and
        // trails below it.
        UpdateDachoraEchoPositions(place, state);
        // Gravity builds up acceleration, which in turn builds up speed. With gravity g and no
        // starting speed, the speeds go g, 3g, 6g, 10g…, so after n updates the speed is n(n+1)/2
        // × g. Speed is not reset on launch, so the rise adds to whatever the run left in it.
        state.VerticalAcceleration += SamusGravity(samus);
        state.Speed += state.VerticalAcceleration;

        SignedSixteenSixteen step = state.Speed;
        // Only the step is capped, at 15 whole pixels with its fraction kept. Speed itself keeps
        // growing.
        SignedSixteenSixteen upwardStep = step.WholePixels >= 15
            ? step.WithWholePixels(15)
            : step;

        // Rising is negative Y. A true result means the ceiling was hit.
        if (!_terrain.MoveEnemyVertically(level, place, -upwardStep))
        {
            return;
        }

        // The bounce turns the body around, so the fall and the next run go the opposite way from
        // before.
        state.Facing = state.Facing.Reversed();
        StartDachoraAnimation(place, state,
            state.Facing == HorizontalDirection.Right
                ? DachoraSegment.FallingRight
                : DachoraSegment.FallingLeft);
        state.Action = DachoraAction.Falling;
        // The fall starts from rest, not from the rising speed.
        state.Speed = SignedSixteenSixteen.Zero;
        state.SetGlowCycle(DachoraGlowCycleDefinitions.Cleared);
        ShowDachoraColours(place, DachoraColourPhase.Default, 0);
        _audio.QueueEnemySound(EnemySoundEffectDefinitions.DachoraCeilingImpactSound, SoundRequestPriority.Normal);
    }

    /// <summary>
    /// Falls under Samus's gravity up to the maximum fall speed; landing
    /// starts a run in the facing direction.
    /// </summary>
    private void RunDachoraFalling(
        RoomEnemyPlace place,
        DachoraEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        state.Speed += SamusGravity(samus);

        // Fall speed is clamped, so gravity cannot push it past MaximumFallSpeed.
        if (state.Speed >= DachoraMotionDefinitions.MaximumFallSpeed)
        {
            state.Speed = DachoraMotionDefinitions.MaximumFallSpeed;
        }

        if (!_terrain.MoveEnemyVertically(level, place, state.Speed))
        {
            return;
        }

        StartDachoraAnimation(place, state,
            state.Facing == HorizontalDirection.Right
                ? DachoraSegment.RunningRight
                : DachoraSegment.RunningLeft);
        state.Action = state.Facing == HorizontalDirection.Right
            ? DachoraAction.RunningRight
            : DachoraAction.RunningLeft;
        // The next run accelerates from zero. The glow cycle stays Cleared from the ceiling hit.
        state.Speed = SignedSixteenSixteen.Zero;
    }

    // --- The echo trail behind the body ---

    /// <summary>
    /// Whenever the trail timer runs out, snaps the first idle echo onto the
    /// body's position and starts its lifetime, alternating which frames the
    /// echoes show on.
    /// </summary>
    private static void UpdateDachoraEchoPositions(
        RoomEnemyPlace body,
        DachoraEnemyState state)
    {
        IReadOnlyList<DachoraTrailEcho> echoes = state.Echoes.Joined;

        if (state.TrailTimer.IsRunning)
        {
            state.TrailTimer.Count();
            return;
        }

        // The timer restarts even when every echo is busy. At most one echo is placed each time it
        // runs out.
        state.TrailTimer = UpdateCountdown.For(1);

        // The first idle echo in join order is used. If all are still alive, none is placed.
        for (int index = 0; index < echoes.Count; index++)
        {
            RoomEnemyPlace place = echoes[index].Place;
            DachoraEchoState echoState = echoes[index].State;

            if (echoState.Lifetime.IsRunning)
            {
                continue;
            }

            // Only the whole-pixel position is copied from the body. The echo keeps its own
            // fraction.
            place.Position = place.Position.WithWhole(body.Position.Whole);
            echoState.Lifetime = UpdateCountdown.For(DachoraTimingDefinitions.EchoLifetime);
            // Even-indexed echoes show on odd frames and odd-indexed ones on even frames, so
            // neighbouring echoes flash out of step.
            echoState.ShowsOnOddFrames = index % 2 == 0;
            return;
        }
    }

    /// <summary>
    /// The echo behaviour: flashes on alternating halves of the frame cycle
    /// until its count runs out.
    /// </summary>
    private static void RunDachoraEcho(
        RoomEnemyPlace place,
        DachoraEchoState state,
        int frameCycle)
    {
        if (!state.Lifetime.IsRunning)
        {
            // Idle echoes stay hidden, including those ended at launch.
            place.Presence = place.Presence.With(EnemyPresence.Hidden);
            return;
        }

        state.Lifetime.Count();
        // The echo is visible only on the half of the frame cycle that matches its
        // ShowsOnOddFrames.
        bool visible = DachoraCadenceDefinitions.EchoOddUpdate.IsInSecondHalfAt(frameCycle) == state.ShowsOnOddFrames;
        place.Presence = visible ? place.Presence.Without(EnemyPresence.Hidden) : place.Presence.With(EnemyPresence.Hidden);
    }

    // --- Glows ---

    internal static void StepDachoraShineGlow(RoomEnemyPlace place, DachoraEnemyState state)
    {
        ShowDachoraColours(place, DachoraColourPhase.Shine, state.GlowFrame);
        state.AdvanceShineGlow();
    }

    internal static void ShowDachoraColours(
        RoomEnemyPlace place,
        DachoraColourPhase phase,
        int frame)
    {
        // The frame must lie from 0 to the phase's frame count minus one. For example, a phase
        // with 4 frames accepts 0 to 3.
        int lastFrame = DachoraColorDefinitions.PhaseFrameCounts[phase] - 1;
        PictureShade shadeFrame = DachoraShades.Of(phase, Ensure.BetweenInclusive(0, lastFrame, frame, nameof(frame)));
        place.Shading = PictureShading.Shaded(shadeFrame);
    }

    // --- Animation ---

    private static void StartDachoraAnimation(
        RoomEnemyPlace place,
        DachoraEnemyState state,
        DachoraSegment segment)
    {
        state.Playback = StartedDachoraAnimation(place, segment);
    }

    private static AnimationPlayback<DachoraSegment> StartedDachoraAnimation(
        RoomEnemyPlace place,
        DachoraSegment segment)
    {
        // The animation clock is told to step on the next update, so the new segment starts
        // without waiting on the old frame's timing.
        place.AnimationClock.StepOnNextUpdate();

        return new(DachoraAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation);
    }

    private static DachoraSegment FasterDachoraRun(DachoraSegment segment)
    {
        // Only the normal and fast run segments have a faster form. A speed-up while a very-fast,
        // blink, charge or bounce segment plays ends here with an exception.
        if (!FasterRuns.TryGetValue(segment, out DachoraSegment faster))
        {
            throw new InvalidOperationException(
                $"Dachora speed-up from {segment}, which has no faster run.");
        }

        return faster;
    }

    // --- Shared maths ---

    private static bool DachoraWithinAxis(int actor, int samus, int distance)
    {
        return Math.Abs(actor - samus) < distance;
    }

    /// <summary>
    /// Samus's current vertical acceleration, as a displacement.
    /// </summary>
    private static SignedSixteenSixteen SamusGravity(SamusState samus)
    {
        return samus.Kinematics.YAcceleration.AsDisplacement();
    }

    // --- The framework's typed animation entries for the two kinds ---

    internal static void AdvanceDachoraTypedAnimation(RoomEnemyPlace place, DachoraEnemyState dachoraEnemyState)
    {
        EnemyAnimationPlayback.AdvanceSilently(place, dachoraEnemyState, DachoraAnimations.Segments, state => state.Playback, (state, playback) => state.Playback = playback);
    }

    internal static void AdvanceDachoraEchoTypedAnimation(RoomEnemyPlace place, DachoraEchoState dachoraEchoState)
    {
        EnemyAnimationPlayback.AdvanceSilently(place, dachoraEchoState, DachoraAnimations.Segments, state => state.Playback, (state, playback) => state.Playback = playback);
    }

    // --- The framework's typed AI entries for the two kinds ---

    internal static void RunDachoraEchoMainAi(
        RoomEnemyPlace place,
        DachoraEchoState dachoraEchoState,
        IEnemyAiFrame frame)
    {
        // The short frame counter drives the echoes' flash cadence.
        RunDachoraEcho(place, dachoraEchoState, (int)frame.Clock.ShortCounter);
    }

    internal void RunDachoraMainAi(
        RoomEnemyPlace place,
        DachoraEnemyState dachoraEnemyState,
        IEnemyAiFrame frame)
    {
        RunDachoraMain(place, dachoraEnemyState, frame.Samus, frame.Level);
    }

    private static readonly Dictionary<DachoraSegment, DachoraSegment> FasterRuns = new()
    {
        [DachoraSegment.RunningLeft] = DachoraSegment.RunningLeftFast,
        [DachoraSegment.RunningLeftFast] = DachoraSegment.RunningLeftVeryFast,
        [DachoraSegment.RunningRight] = DachoraSegment.RunningRightFast,
        [DachoraSegment.RunningRightFast] = DachoraSegment.RunningRightVeryFast,
    };

    /// <summary>
    /// Creates later Dachora placements: speed-boost echoes join this body's
    /// trail, any other role becomes a body of its own.
    /// </summary>
    private sealed class TrailJoining
    {
        private DachoraBehavior species;
        private DachoraEchoTrail echoes;

        public TrailJoining(DachoraBehavior species, DachoraEchoTrail echoes)
        {
            this.species = species;
            this.echoes = echoes;
        }

        internal EnemyOccupant CreateLater(
            RoomEnemyOccupant occupant,
            DachoraSpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common)
        {
            // Echo placements join this body's trail. Any other role makes a new body through
            // Create, which offers its own joiner.
            return settings.Role == DachoraRole.SpeedBoostEcho
                ? EnemyOccupant.Running(echoes.Join(new DachoraEchoEntity(occupant, place, common, settings)))
                : species.Create(occupant, settings, place, common);
        }
    }
}
