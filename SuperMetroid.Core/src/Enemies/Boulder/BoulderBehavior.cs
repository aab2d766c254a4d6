/*
 * Drives a boulder enemy through a per-frame state machine: it waits at a lifted position until
 * Samus enters a trigger box, then either rolls at once or drops. After dropping it rebounds and
 * falls through a fixed series of impacts before rolling, or breaks on its first impact.
 * RunBoulderMainAi is the entry point; it dispatches on state.Action through a lazily built table
 * to one handler per action. Each handler changes the shared BoulderEnemyState and RoomEnemyPlace
 * and may switch the action for the next frame. Vertical motion reads BounceCurvePlace and
 * horizontal motion reads TravelCurvePlace, and both are advanced through AddAndCap. Terrain hits
 * while falling or rolling queue sounds, spawn rock particles and change the enemy's presence
 * through the injected terrain, projectile and audio services.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Boulder;

/// <summary>
/// The single boulder state machine covering the wait, initial fall, rebounds, free fall,
/// horizontal roll, inert wreck, and break effects.
/// </summary>
internal sealed partial class BoulderBehavior : IEnemySpecies, IEnemySpawnFactory<BoulderSpawnSettings>, IEnemyEntityFactory
{
    /// <summary>
    /// Used only by the falling and rolling handlers to move with collision; the other handlers
    /// move the position directly with no terrain check.
    /// </summary>
    private readonly EnemyTerrain _terrain;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;

    internal BoulderBehavior(EnemyTerrain terrain, EnemyProjectileEngine projectiles, EnemyAudioQueue audio)
    {
        _audio = audio;
        _terrain = terrain;
        _projectiles = projectiles;
    }

    /// <inheritdoc />
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Boulder];

    /// <inheritdoc />
    public EnemyOccupant Create(
        RoomEnemyOccupant                   occupant,
        BoulderSpawnSettings                settings,
        RoomEnemyPlace                      place,
        EnemyCommonParticipation common) => EnemyOccupant.Running(new BoulderEntity(
        this,
        occupant,
        place,
        common,
        settings));

    /// <summary>
    /// Builds the starting state: the spawn row becomes RestingY, the boulder is raised InitialLift
    /// whole pixels above it, and animation starts on the segment facing the roll direction. For
    /// example, spawned at whole Y 200 with lift 16, it waits at Y 184, and the initial fall ends
    /// by snapping back to 200.
    /// </summary>
    internal static BoulderEnemyState InitializeBoulder(
        BoulderSpawnSettings                settings,
        RoomEnemyPlace                      place)
    {
        var state = new BoulderEnemyState(BoulderAction.WaitingForSamus);
        state.RestingY = place.Position.Whole.Y;
        state.PreviousY = place.Position.Y;
        int lift = settings.Start.InitialLift;
        place.Position = place.Position.WithWholeY(state.RestingY - lift);
        state.Playback = new AnimationPlayback<BoulderSegment>(
            BoulderAnimations.StartingWith(settings.Roll == HorizontalDirection.Right
                ? BoulderSegment.Right
                : BoulderSegment.Left),
            AnimationPlace.StartOfAnimation);
        // Extra downward pixels added to each rolling terrain probe; RunBoulderRolling drops this
        // to 0 once a rolling frame leaves Y unchanged, and nothing sets it back.
        state.VerticalCompensation = 2;
        return state;
    }

    /// <summary>
    /// Built on first access through the field-backed getter and then reused; Inert maps to an
    /// empty action, so a wrecked boulder does nothing. RunBoulderMain indexes this table directly
    /// by state.Action with no fallback.
    /// </summary>
    private IdentityTable<BoulderAction, Action<BoulderSpawnSettings, RoomEnemyPlace, BoulderEnemyState, SamusState, RoomLevelData>> RunBoulderMainForBoulderAction
    {
        get => field ??=
        new IdentityTable<BoulderAction, Action<BoulderSpawnSettings, RoomEnemyPlace, BoulderEnemyState, SamusState, RoomLevelData>>(new Dictionary<BoulderAction, Action<BoulderSpawnSettings, RoomEnemyPlace, BoulderEnemyState, SamusState, RoomLevelData>>
        {
            [BoulderAction.WaitingForSamus] = (settings, place, state, samus, level) => RunBoulderWaiting(settings, place, state, samus),
            [BoulderAction.InitialFall] = (_, place, state, samus, level) => RunBoulderInitialFall(place, state),
            [BoulderAction.Rebound] = (settings, place, state, samus, level) => RunBoulderRebound(settings, place, state),
            [BoulderAction.Falling] = (settings, place, state, samus, level) => RunBoulderFalling(settings, place, state, level),
            [BoulderAction.Rolling] = (settings, place, state, samus, level) => RunBoulderRolling(settings, place, state, level),
            [BoulderAction.Inert] = (_, place, state, samus, level) => { }
        });
    }

    private void RunBoulderMain(
        BoulderSpawnSettings                boulderSpawnSettings,
        RoomEnemyPlace                      place,
        BoulderEnemyState                   state,
        SamusState                          samus,
        RoomLevelData                       level) => RunBoulderMainForBoulderAction[state.Action](
        boulderSpawnSettings,
        place,
        state,
        samus,
        level);

    /// <summary>
    /// Samus must be below the boulder's Y by at least 0 and less than TriggerHeight, and on the
    /// roll side within TriggerReach. The left bound is inclusive and the right bound exclusive:
    /// with reach 32, an offset of -32 triggers a left roller, but +32 does not trigger a right
    /// roller.
    /// </summary>
    private static void RunBoulderWaiting(BoulderSpawnSettings settings, RoomEnemyPlace place, BoulderEnemyState state, SamusState samus)
    {
        int vertical = samus.Position.Y.Whole - place.Position.Y.Whole;
        if (vertical < 0 || vertical >= settings.TriggerHeight)
        {
            return;
        }

        int horizontal = samus.Position.X.Whole - place.Position.X.Whole;
        bool triggered = settings.Roll == HorizontalDirection.Left
            ? horizontal < 0 && -horizontal <= settings.TriggerReach
            : horizontal >= 0 && horizontal < settings.TriggerReach;
        if (triggered)
        {
            // RollsAtOnce skips the fall and the rebounds and starts rolling from the lifted
            // position.
            state.Action = settings.Start is BoulderStart.RollsAtOnce
                ? BoulderAction.Rolling
                : BoulderAction.InitialFall;
        }
    }

    /// <summary>
    /// Falls with no terrain check, accelerating by BounceSpeedStep up to MaximumBouncingSpeed
    /// while the whole Y is still above RestingY.
    /// </summary>
    private static void RunBoulderInitialFall(RoomEnemyPlace place, BoulderEnemyState state)
    {
        AddBoulderVerticalVelocity(place, state.BounceCurvePlace, VerticalDirection.Down);
        if (place.Position.Y.Whole < state.RestingY)
        {
            state.BounceCurvePlace = AddAndCap(
                state.BounceCurvePlace,
                BoulderMotionDefinitions.BounceSpeedStep,
                BoulderMotionDefinitions.MaximumBouncingSpeed);
        }
        else
        {
            // Snapping to RestingY discards any overshoot from the last step, so the rebound
            // starts exactly on the resting row.
            place.Position = place.Position.WithWholeY(state.RestingY);
            state.Action = BoulderAction.Rebound;
            state.BounceCurvePlace = BoulderMotionDefinitions.FirstReboundBounceSpeed;
        }
    }

    /// <summary>
    /// Rises while slowing by BounceSpeedStep each frame; on the frame where the speed would go
    /// negative, control passes to Falling from the curve start and no horizontal move is made.
    /// </summary>
    private static void RunBoulderRebound(BoulderSpawnSettings boulderSpawnSettings, RoomEnemyPlace place, BoulderEnemyState state)
    {
        AddBoulderVerticalVelocity(place, state.BounceCurvePlace, VerticalDirection.Up);
        var remaining = state.BounceCurvePlace - BoulderMotionDefinitions.BounceSpeedStep;
        if (remaining.IsNegative)
        {
            state.BounceCurvePlace = QuadraticSpeedCurvePlace.Start;
            state.Action = BoulderAction.Falling;
            return;
        }

        state.BounceCurvePlace = remaining;
        AddBoulderHorizontalVelocity(boulderSpawnSettings, place, state);
        state.TravelCurvePlace = AddAndCap(
            state.TravelCurvePlace,
            BoulderMotionDefinitions.BouncingTravelSpeedStep,
            BoulderMotionDefinitions.MaximumBouncingSpeed);
    }

    /// <summary>
    /// Falls through terrain collision with uncapped acceleration. A true result from the move
    /// counts as an impact, which either destroys the boulder or restarts a rebound from the next
    /// ImpactRestarts entry.
    /// </summary>
    internal void RunBoulderFalling(
        BoulderSpawnSettings                boulderSpawnSettings,
        RoomEnemyPlace                      place,
        BoulderEnemyState                   state,
        RoomLevelData                       level)
    {
        SignedSixteenSixteen speed =
            state.BounceCurvePlace
                .Speed
                .Positive;

        if (_terrain.MoveEnemyVertically(level, place, speed))
        {
            _audio.QueueEnemySound(
                EnemySoundEffectDefinitions.BoulderImpactSound,
                SoundRequestPriority.Normal);
            if (boulderSpawnSettings.FirstImpact == BoulderImpact.Breaks)
            {
                place.Presence = place.Presence.With(EnemyPresence.Deleted);
                _projectiles.SpawnDustOrExplosion(
                    place.Position.Whole,
                    DustExplosionAnimation.RockParticles);
                _audio.QueueEnemySound(
                    EnemySoundEffectDefinitions.BoulderBreakSound,
                    SoundRequestPriority.Normal);
            }
            else
            {
                state.Action = BoulderAction.Rebound;
                // RestartPlace is read before the increment, so the impacts use indexes 0, 1 and
                // 2. On the third impact, index 2 gives Start, the count reaches ImpactCount 3,
                // and the Rebound set just above is replaced by Rolling. Without that switch, a
                // fourth impact would call RestartPlace(3), which throws.
                state.BounceCurvePlace = BoulderBounces.RestartPlace(
                    state.ImpactsSoFar);
                if (++state.ImpactsSoFar == BoulderBounces.ImpactCount)
                {
                    // Seeds the rolling comparison, so the first rolling frame compares against
                    // the landing height.
                    state.PreviousY = place.Position.Y;
                    state.Action = BoulderAction.Rolling;
                }
            }

            return;
        }

        // Unlike the rise, the fall speed here has no cap.
        state.BounceCurvePlace += BoulderMotionDefinitions.BounceSpeedStep;
        AddBoulderHorizontalVelocity(
            boulderSpawnSettings,
            place,
            state);
        state.TravelCurvePlace = AddAndCap(
            state.TravelCurvePlace,
            BoulderMotionDefinitions.BouncingTravelSpeedStep,
            BoulderMotionDefinitions.MaximumBouncingSpeed);
    }

    private void RunBoulderRolling(BoulderSpawnSettings boulderSpawnSettings, RoomEnemyPlace place, BoulderEnemyState state, RoomLevelData level)
    {
        // The terrain move is asked to go VerticalCompensation whole pixels further down than the
        // curve speed, and the next step subtracts those pixels from the whole Y again. The bool
        // result of this vertical move is not used.
        SignedSixteenSixteen vertical = state.TravelCurvePlace.Speed.Positive + SignedSixteenSixteen.FromWholePixels(state.VerticalCompensation);
        _terrain.MoveEnemyVertically(level, place, vertical);
        place.Position = place.Position.WithWhole(place.Position.Whole - new Offset16<RoomPixels>(0, state.VerticalCompensation));
        var horizontal = ReadBoulderHorizontalDisplacement(boulderSpawnSettings, state);
        // A true result from the horizontal move ends the roll: the boulder is hidden, deleted and
        // made inert, with impact and break sounds and rock particles at its position.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, horizontal))
        {
            place.Presence = place.Presence.With(EnemyPresence.Hidden | EnemyPresence.Deleted);
            state.Action = BoulderAction.Inert;
            _audio.QueueEnemySound(
                EnemySoundEffectDefinitions.BoulderImpactSound,
                SoundRequestPriority.Normal);
            _projectiles.SpawnDustOrExplosion(place.Position.Whole, DustExplosionAnimation.RockParticles);
            _audio.QueueEnemySound(
                EnemySoundEffectDefinitions.BoulderBreakSound,
                SoundRequestPriority.Normal);
        }
        else
        {
            state.TravelCurvePlace = AddAndCap(
                state.TravelCurvePlace,
                BoulderMotionDefinitions.RollingTravelSpeedStep,
                BoulderMotionDefinitions.MaximumRollingTravelSpeed);
            // An unchanged Y after a rolling frame turns the compensation off for the rest of the
            // roll.
            if (place.Position.Y == state.PreviousY)
            {
                state.VerticalCompensation = 0;
            }
        }

        // Updated on every rolling frame, including the one that wrecks the boulder.
        state.PreviousY = place.Position.Y;
    }

    /// <summary>
    /// Moves X by the travel speed toward the roll direction with no terrain check; only the
    /// rebound and the fall use it, while rolling moves horizontally through the terrain instead.
    /// </summary>
    private static void AddBoulderHorizontalVelocity(BoulderSpawnSettings boulderSpawnSettings, RoomEnemyPlace place, BoulderEnemyState state) => place.Position = place.Position.WithX(
        place.Position.X.MovedBy(ReadBoulderHorizontalDisplacement(
            boulderSpawnSettings,
            state)));

    private static SignedSixteenSixteen ReadBoulderHorizontalDisplacement(
        BoulderSpawnSettings                boulderSpawnSettings,
        BoulderEnemyState                   state) => state
        .TravelCurvePlace
        .Speed
        .Toward(boulderSpawnSettings.Roll);

    /// <summary>
    /// Moves Y directly by the given curve speed, without collision.
    /// </summary>
    private static void AddBoulderVerticalVelocity(RoomEnemyPlace place, QuadraticSpeedCurvePlace accumulator, VerticalDirection direction)
    {
        var displacement = accumulator.Speed.Toward(direction);
        place.Position = place.Position.WithY(place.Position.Y.MovedBy(displacement));
    }

    /// <summary>
    /// Returns value plus increment, clamped to maximum; for example, place 20 with step 4 and
    /// maximum 22 returns 22.
    /// </summary>
    private static QuadraticSpeedCurvePlace AddAndCap(
        QuadraticSpeedCurvePlace                    value,
        QuadraticSpeedCurvePlace                    increment,
        QuadraticSpeedCurvePlace                    maximum) => QuadraticSpeedCurvePlace
        .Min(
            value + increment,
            maximum);

    /// <summary>
    /// Advances the playback stored in state.Playback over BoulderAnimations.Segments, reading and
    /// writing it through the two lambdas.
    /// </summary>
    internal static void AdvanceBoulderTypedAnimation(RoomEnemyPlace place, BoulderEnemyState boulderEnemyState) => EnemyAnimationPlayback
        .AdvanceSilently(
            place,
            boulderEnemyState,
            BoulderAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback);

    /// <summary>
    /// Per-frame entry point: takes Samus and the room level data from the frame and runs the
    /// handler for the current action.
    /// </summary>
    internal void RunBoulderMainAi(
        BoulderSpawnSettings                boulderSpawnSettings,
        RoomEnemyPlace                      place,
        BoulderEnemyState                   boulderEnemyState,
        IEnemyAiFrame                       frame) => RunBoulderMain(
        boulderSpawnSettings,
        place,
        boulderEnemyState,
        frame.Samus,
        frame.Level);
}
