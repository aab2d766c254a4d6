/*
 * Runs a burrowing enemy as a state machine keyed on its Behavior. Each main-AI step looks up the
 * handler for the current state in a lazily built table. The handlers move the Owtch between two X
 * bounds, sink it 16 pixels into the ground, wait out an underground countdown and raise it 16
 * pixels again. Random rolls from the room decide when a moving Owtch sinks and which way it
 * leaves after rising. Animation cues, applied while playback advances, also set the behavior, and
 * that is how a turn at the left bound ends. InitializeOwtch must run first to fill the bounds,
 * the timer and the playback.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Owtch;

internal sealed partial class OwtchBehavior : IEnemySpecies, IEnemySpawnFactory<OwtchSpawnSettings>, IEnemyEntityFactory
{
    private readonly EnemyRoomBinding _room;

    public EnemyOccupant Create(RoomEnemyOccupant occupant, OwtchSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) => EnemyOccupant.Running<OwtchEntity>(new OwtchEntity(this, occupant, place, common, settings));

    public IReadOnlyList<EnemyDefinitionId> Definitions
    {
        get;
    } = [EnemyDefinitionId.Owtch];

    internal OwtchBehavior(EnemyRoomBinding room) { _room = room; }

    private static void ApplyOwtchCue(OwtchEnemyState state, OwtchCue cue) => SetOwtchMoving(state, cue.Direction == HorizontalDirection.Left ? OwtchBehaviorState.MovingLeft : OwtchBehaviorState.MovingRight);

    internal static OwtchEnemyState InitializeOwtch(OwtchSpawnSettings settings, RoomEnemyPlace place)
    {
        // The patrol bounds are centred on the spawn X. For example, spawned at X 100 with
        // TravelDistance 32, MinimumX is 68 and MaximumX is 132.
        OwtchEnemyState state = new()
        {
            Behavior = settings.InitialBehavior,
            UndergroundTimer = UpdateCountdown.For(settings.UndergroundWait),
            MinimumX = place.Position.X.Whole - settings.TravelDistance,
            MaximumX = place.Position.X.Whole + settings.TravelDistance
        };
        SetOwtchAnimation(place, state, InitialAnimation(settings.InitialBehavior));
        if (state.Behavior == OwtchBehaviorState.Underground)
        {
            // A buried spawn starts 16 pixels below its placed Y, so the 16 one-pixel steps of
            // Rising bring it back exactly. Placed at Y 200, it starts at 216 and surfaces at 200.
            place.Position = place.Position.WithWholeY(place.Position.Y.Whole + 16);
        }
        return state;
    }

    private IdentityTable<OwtchBehaviorState, System.Action<OwtchSpawnSettings, RoomEnemyPlace, OwtchEnemyState>>? _runOwtchMainForOwtchBehaviorState;

    /// <summary>
    /// The table is built per instance because the Rising handler reads this instance's room random
    /// source. A handler may change Behavior, and the new state only takes effect on the next step.
    /// </summary>
    private IdentityTable<OwtchBehaviorState, System.Action<OwtchSpawnSettings, RoomEnemyPlace, OwtchEnemyState>> RunOwtchMainForOwtchBehaviorState => _runOwtchMainForOwtchBehaviorState ??= new(new Dictionary<OwtchBehaviorState, System.Action<OwtchSpawnSettings, RoomEnemyPlace, OwtchEnemyState>>
    {
        [OwtchBehaviorState.MovingLeft] = (settings, place, state) =>
        {
            MoveOwtch(settings, place, state, HorizontalDirection.Left);
            // This runs after the move, so a sink roll can replace a turn that MoveOwtch set on
            // the same step.
            MaybeMakeOwtchSink(place, state);
        },
        [OwtchBehaviorState.MovingRight] = (settings, place, state) =>
        {
            MoveOwtch(settings, place, state, HorizontalDirection.Right);
            MaybeMakeOwtchSink(place, state);
        },
        [OwtchBehaviorState.Underground] = (_, place, state) =>
        {
            if (state.UndergroundTimer.StepEnds())
            {
                state.Behavior = OwtchBehaviorState.Rising;
                // Rise lasts 16 steps, matching the 16 one-pixel steps of Sinking, so the Owtch
                // ends at the height it sank from.
                state.Rise = UpdateCountdown.Lasting(16);
            }
        },
        [OwtchBehaviorState.Sinking] = (settings, place, state) =>
        {
            // The Owtch drops one pixel per step until Sink runs out. The underground wait then
            // restarts from the spawn settings.
            place.Position = place.Position.WithWholeY(place.Position.Y.Whole + 1);
            if (state.Sink.Count())
            {
                state.Behavior = OwtchBehaviorState.Underground;
                state.UndergroundTimer = UpdateCountdown.For(settings.UndergroundWait);
            }
        },
        [OwtchBehaviorState.Rising] = (_, place, state) =>
        {
            place.Position = place.Position.WithWholeY(place.Position.Y.Whole - 1);
            if (state.Rise.Count())
            {
                // The roll is taken only once the rise has finished, and it picks the direction
                // the Owtch surfaces moving in.
                int roll = _room.Random.Read();
                state.Behavior = OwtchMovementDefinitions.SurfacesMovingRight.IsTakenBy(roll) ? OwtchBehaviorState.MovingRight : OwtchBehaviorState.MovingLeft;
            }
        },
        [OwtchBehaviorState.TurningAtLeftBound] = (_, place, state) => SetOwtchAnimation(place, state, OwtchSegment.MovingRight)
    });

    private void RunOwtchMain(OwtchSpawnSettings owtchSpawnSettings, RoomEnemyPlace place, OwtchEnemyState state) => RunOwtchMainForOwtchBehaviorState[state.Behavior](owtchSpawnSettings, place, state);

    /// <summary>
    /// Only the four states a placement may start in have an opening segment. Rising,
    /// TurningAtLeftBound and any other value throw, which rejects the spawn data.
    /// </summary>
    private static OwtchSegment InitialAnimation(OwtchBehaviorState initial) => initial switch
    {
        OwtchBehaviorState.MovingLeft => OwtchSegment.MovingLeft,
        OwtchBehaviorState.Underground => OwtchSegment.MovingLeft,
        OwtchBehaviorState.MovingRight => OwtchSegment.MovingRight,
        OwtchBehaviorState.Sinking => OwtchSegment.MovingRight,
        OwtchBehaviorState.TurningAtLeftBound => throw new System.IO.InvalidDataException("No Owtch placement starts turning at its left bound."),
        _ => throw new System.IO.InvalidDataException("No Owtch placement starts rising: an Owtch rises only out of a burial.")
    };

    private static void MoveOwtch(OwtchSpawnSettings owtchSpawnSettings, RoomEnemyPlace place, OwtchEnemyState state, HorizontalDirection direction)
    {
        place.Position = place.Position.AdvanceX(owtchSpawnSettings.Speed.Toward(direction));
        if (direction == HorizontalDirection.Left)
        {
            // The left bound is strict and only switches to TurningAtLeftBound, whose handler
            // stops movement and restarts the MovingRight segment. The behavior stays there until
            // an animation cue sets a direction. With MinimumX 68, a left-moving Owtch reaches 67
            // before it turns.
            if (place.Position.X.Whole < state.MinimumX) state.Behavior = OwtchBehaviorState.TurningAtLeftBound;
        }
        else
        {
            // The right bound is inclusive and flips straight to MovingLeft, with no turning
            // state. With MaximumX 132, the step that reaches 132 reverses.
            if (place.Position.X.Whole >= state.MaximumX) state.Behavior = OwtchBehaviorState.MovingLeft;
        }
    }

    private void MaybeMakeOwtchSink(RoomEnemyPlace place, OwtchEnemyState state)
    {
        // This check runs on every moving step. The room's generated value and the place's frame
        // counter together decide whether the Owtch sinks.
        if (OwtchMovementDefinitions.Sinks.IsTakenBy(_room.Random.Generate(), place.FrameCounter))
        {
            state.Behavior = OwtchBehaviorState.Sinking;
            state.Sink = UpdateCountdown.Lasting(16);
        }
    }

    private static void SetOwtchMoving(OwtchEnemyState state, OwtchBehaviorState moving) => state.Behavior = moving;

    /// <summary>
    /// Ordinary shots hit only while the Owtch is moving left or turning at the left bound. Every
    /// other state, moving right included, rejects them.
    /// </summary>
    internal static bool OwtchAcceptsOrdinaryShot(OwtchEnemyState state) => state.Behavior is OwtchBehaviorState.MovingLeft or OwtchBehaviorState.TurningAtLeftBound;

    private static void SetOwtchAnimation(RoomEnemyPlace place, OwtchEnemyState state, OwtchSegment segment) => state.Playback = EnemyAnimationPlayback.Start(place, OwtchAnimations.StartingWith(segment));

    internal static EnemyBombReaction OwtchBombReaction(System.Func<EnemyBombContext, bool> rejects) => new()
    {
        Rejects = rejects
    };

    internal void RunOwtchMainAi(OwtchSpawnSettings owtchSpawnSettings, RoomEnemyPlace place, OwtchEnemyState owtchEnemyState) => RunOwtchMain(owtchSpawnSettings, place, owtchEnemyState);

    /// <summary>
    /// Cues met while playback advances set the behavior to MovingLeft or MovingRight according to
    /// their direction. The cue callback returns null.
    /// </summary>
    internal static void AdvanceOwtchTypedAnimation(RoomEnemyPlace place, OwtchEnemyState owtchEnemyState) => EnemyAnimationPlayback.Advance<OwtchEnemyState, OwtchSegment, OwtchCue>(place, owtchEnemyState, OwtchAnimations.Segments,
        state => state.Playback,
        (state, playback) => state.Playback = playback,
        (state, cue) => { ApplyOwtchCue(state, cue); return null; });

    internal static EnemyShotReaction OwtchShotReaction(EnemyShotStage turnsShotAway) => new()
    {
        AfterSuperMissileQuake = turnsShotAway
    };
}
