/*
 * Drives an enemy through a repeating cycle: it idles until Samus is within 80 pixels
 * horizontally, waits a set delay, jumps up along a speed curve, falls back down through a
 * repeated sample path, and returns to its spawn point. InitializeChoot builds the ChootEnemyState
 * once and precomputes the jump height, the curve place where the ascent starts and the top point
 * where the fall begins. Each AI tick goes through a table keyed by the state's Action to one
 * phase method, which moves the RoomEnemyPlace and may set the next Action. Animation playback
 * lives in the same state and is advanced separately, and its cues switch off-screen processing on
 * or off.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Choot;

internal sealed partial class ChootBehavior :
    IEnemySpecies,
    IEnemySpawnFactory<ChootSpawnSettings>,
    IEnemyEntityFactory
{
    /// <summary>
    /// This species answers only for the Choot definition.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
        new[] { EnemyDefinitionId.Choot };

    /// <summary>
    /// Wraps a new ChootEntity in a running occupant; the settings are passed straight through to
    /// the entity.
    /// </summary>
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        ChootSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new ChootEntity(occupant, place, common, settings));

    internal static ChootEnemyState InitializeChoot(
        ChootSpawnSettings chootSpawnSettings,
        RoomEnemyPlace place)
    {
        var chootTrajectory = chootSpawnSettings.FallingPath;
        var result = new ChootEnemyState(ChootAction.WaitingForSamus);
        SetChootAnimation(place, result, ChootSegment.Idle);
        result.SpawnPosition = place.Position.Whole;
        // The jump height is the whole fall distance, so after PatternLoops falling loops the
        // choot is back at its spawn height. For example, 3 loops of 16 pixels give a 48-pixel
        // jump.
        int chootJumpHeight =
            chootSpawnSettings.PatternLoops * ChootFalls.LoopYDistance(chootTrajectory);
        // Finds the curve place whose summed climb reaches the jump height; the jump then runs
        // back down from it.
        result.InitialYSpeedCurvePlace =
            CalculateInitialChootYSpeedCurvePlace(chootJumpHeight);
        // Y is subtracted, so the fall starts above the spawn point: with the 48-pixel example, a
        // spawn Y of 200 gives a falling start of 152.
        result.InitialFallingPosition =
            result.SpawnPosition.WithY(result.SpawnPosition.Y - chootJumpHeight);
        // The working curve place starts at the initial one, and RunChootFall restores it there
        // after each full cycle so the next jump is the same.
        result.YSpeedCurvePlace = result.InitialYSpeedCurvePlace;
        return result;
    }

    /// <summary>
    /// Built once on first use; each action maps to one handler, and only the waiting handler uses
    /// Samus.
    /// </summary>
    private static IdentityTable<
        ChootAction,
        Action<ChootSpawnSettings, RoomEnemyPlace, ChootEnemyState, SuperMetroid.Core.Samus.SamusState>>
        RunChootMainForChootAction => field ??= new(
            new Dictionary<
                ChootAction,
                Action<ChootSpawnSettings, RoomEnemyPlace, ChootEnemyState, SuperMetroid.Core.Samus.SamusState>>
            {
                [ChootAction.WaitingForSamus] = (settings, place, state, samus) =>
                    WaitForChootActivation(settings, place, state, samus),
                [ChootAction.PreparingJump] = (_, place, state, __) =>
                    PrepareChootJump(place, state),
                [ChootAction.Jumping] = (settings, place, state, _) =>
                    RunChootJump(settings, place, state),
                [ChootAction.Falling] = (settings, place, state, _) =>
                    RunChootFall(settings, place, state)
            });

    private static void RunChootMain(
        ChootSpawnSettings chootSpawnSettings,
        RoomEnemyPlace place,
        ChootEnemyState state,
        SuperMetroid.Core.Samus.SamusState samus) =>
        RunChootMainForChootAction[state.Action]
            .Invoke(chootSpawnSettings, place, state, samus);

    private static void WaitForChootActivation(
        ChootSpawnSettings chootSpawnSettings,
        RoomEnemyPlace place,
        ChootEnemyState state,
        SuperMetroid.Core.Samus.SamusState samus)
    {
        // Only horizontal whole-pixel distance counts, so Samus at any height within 79 pixels
        // triggers the choot.
        if (Math.Abs(samus.Position.X.Whole - place.Position.X.Whole)
            >= 80)
        {
            return;
        }

        // The countdown is built from JumpDelay plus one; PrepareChootJump steps it each tick
        // until Step reports true.
        state.JumpDelayTimer =
            UpdateCountdown.For(chootSpawnSettings.JumpDelay + 1);
        state.Action = ChootAction.PreparingJump;
    }

    internal static void PrepareChootJump(RoomEnemyPlace place, ChootEnemyState state)
    {
        if (!state.JumpDelayTimer.Step()) { return; }
        SetChootAnimation(place, state, ChootSegment.Jumping);
        state.Action = ChootAction.Jumping;
    }

    internal static void RunChootJump(
        ChootSpawnSettings chootSpawnSettings,
        RoomEnemyPlace place,
        ChootEnemyState state)
    {
        var currentYSpeedCurvePlace = state.YSpeedCurvePlace;
        // The choot moves by the negated speed at the current place, so it rises, and the place is
        // lowered by one step each tick.
        var yChange = currentYSpeedCurvePlace.Speed.Negative;
        place.Position = place.Position.WithY(place.Position.Y.MovedBy(yChange));
        state.YSpeedCurvePlace -= ChootMotionDefinitions.AscentStep;
        // Once the place goes below zero, the ascent is over and the position snaps to the
        // precomputed falling start, which removes any gap between the summed speeds and the exact
        // jump height.
        if (!state.YSpeedCurvePlace.IsNegative) { return; }
        place.Position = place.Position.WithWhole(state.InitialFallingPosition);
        state.FallingOrigin = state.InitialFallingPosition;
        state.FallingLoop =
            ChootFallLoop.Starting(chootSpawnSettings.FallingPath);
        // At least one loop runs, even when PatternLoops is zero or negative.
        state.FallingPatternLoopCounter =
            Math.Max(1, chootSpawnSettings.PatternLoops);
        SetChootAnimation(place, state, ChootSegment.Falling);
        state.Action = ChootAction.Falling;
    }

    /// <summary>
    /// Runs one tick of the choot's falling phase. While the
    /// <see cref="ChootFallLoop"/> is at a sample the choot moves to that
    /// offset from the falling origin; once the loop completes the origin
    /// moves down by one loop height and a fresh loop starts. When
    /// <c>FallingPatternLoopCounter</c> reaches zero the choot restores its
    /// initial ascent speed, returns to its spawn position and idle
    /// animation, and waits for Samus again.
    /// </summary>
    internal static void RunChootFall(
        ChootSpawnSettings chootSpawnSettings,
        RoomEnemyPlace place,
        ChootEnemyState state)
    {
        // While a sample is pending, the choot is placed at that offset from the current origin
        // and the loop moves on to its next sample.
        if (state.FallingLoop is ChootFallLoop.AtSample atSample)
        {
            place.Position = place.Position.WithWhole
            (
                state.FallingOrigin + atSample.Offset
            );

            state.FallingLoop = atSample.Counted();
            return;
        }

        // On the tick a loop ends the choot does not move; only the origin shifts down one loop
        // height for the next loop.
        var chootTrajectory = chootSpawnSettings.FallingPath;
        state.FallingOrigin =
            state.FallingOrigin.WithY
            (
                state.FallingOrigin.Y + ChootFalls.LoopYDistance(chootTrajectory)
            );

        state.FallingLoop = ChootFallLoop.Starting(chootTrajectory);

        // For example, a counter of 3 drops to 2, then 1, then 0, so the choot returns on the
        // third completed loop.
        if (--state.FallingPatternLoopCounter > 0) { return; }

        state.YSpeedCurvePlace = state.InitialYSpeedCurvePlace;
        // The return to spawn is a jump, not a glide: the position is set straight from the stored
        // whole-pixel spawn point.
        place.Position =
            SuperMetroid.Core.Spatial.FixedPosition<SuperMetroid.Core.Spatial.RoomPixels>
            .FromWhole(state.SpawnPosition);

        SetChootAnimation(place, state, ChootSegment.Idle);
        state.Action = ChootAction.WaitingForSamus;
    }

    /// <summary>
    /// Finds the first ascent step whose accumulated climb reaches
    /// <paramref name="jumpHeight"/> pixels. Each step climbs by its positive
    /// speed, so the height is found by stepping through the speed curve.
    /// Throws if the height is never reached.
    /// </summary>
    private static QuadraticSpeedCurvePlace
        CalculateInitialChootYSpeedCurvePlace(int jumpHeight)
    {
        var totalHeight = default(SuperMetroid.Core.Spatial.FixedCoordinate);

        // Places are tried in AscentStep increments up to LastMark, and the speed at each place is
        // added to the running height.
        for
        (
            var speedCurvePlace = ChootMotionDefinitions.AscentStep;
            speedCurvePlace <= QuadraticSpeedCurvePlace.LastMark;
            speedCurvePlace += ChootMotionDefinitions.AscentStep
        )
        {
            totalHeight =
                totalHeight.MovedBy(speedCurvePlace.Speed.Positive);

            // Only the whole-pixel part of the summed height is compared, so fractional climb is
            // ignored.
            if (totalHeight.Whole >= jumpHeight) { return speedCurvePlace; }
        }

        throw new InvalidDataException
        (
            $"Choot jump-height calculation did not reach {jumpHeight} pixels."
        );
    }

    /// <summary>
    /// Replaces any running playback with a new one starting at the given segment, so each phase
    /// change restarts its animation.
    /// </summary>
    private static void SetChootAnimation
    (
        RoomEnemyPlace place,
        ChootEnemyState state,
        ChootSegment segment
    ) =>
        state.Playback = EnemyAnimationPlayback.Start
        (
            place,
            ChootAnimations.StartingWith(segment)
        );

    /// <summary>
    /// Advances one tick of the choot's cue-native playback
    /// (<see cref="EnemyAnimationPlayback"/> draining
    /// <see cref="ChootAnimations.Segments"/>), applying each cue through
    /// <see cref="ApplyChootCue"/>.
    /// </summary>
    internal static void AdvanceChootTypedAnimation
        (RoomEnemyPlace place, ChootEnemyState chootEnemyState) =>
        EnemyAnimationPlayback.AdvanceApplyingCues<
            ChootEnemyState, ChootSegment, ChootCue>
        (
            place,
            chootEnemyState,
            ChootAnimations.Segments,
            static state => state.Playback,
            static (state, playback) => state.Playback = playback,
            (_, cue) => ApplyChootCue(place, cue)
        );

    private static void ApplyChootCue(RoomEnemyPlace place, ChootCue cue)
    {
        // Each cue either adds or removes the off-screen flag, and the other processing flags stay
        // as they were. Any other kind throws.
        place.Processing = cue.Kind switch
        {
            ChootCueKind.ProcessOffScreen =>
                place.Processing.With(EnemyProcessing.OffScreen),
            ChootCueKind.StopProcessingOffScreen =>
                place.Processing.Without(EnemyProcessing.OffScreen),
            _ => throw new InvalidOperationException
            (
                $"Undefined {nameof(ChootCueKind)} {cue.Kind}."
            )
        };
    }

    /// <summary>
    /// Adapts the AI frame to the phase dispatch; only the frame's Samus state is used.
    /// </summary>
    internal static void RunChootMainAi
    (
        ChootSpawnSettings chootSpawnSettings,
        RoomEnemyPlace place,
        ChootEnemyState chootEnemyState,
        IEnemyAiFrame frame
    ) =>
        RunChootMain
        (
            chootSpawnSettings,
            place,
            chootEnemyState,
            frame.Samus
        );
}
