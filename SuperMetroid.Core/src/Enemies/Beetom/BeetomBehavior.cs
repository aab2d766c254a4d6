/*
 * Runs the Beetom enemy as a per-frame state machine keyed on `state.Action`. A lazily built table
 * maps each action to a handler. `Start...` actions set the animation, heading and speed-curve
 * place, then hand over to a running action that moves the enemy through terrain until a collision
 * or timer returns it to `DecideAction` or `StartDropping`. Touching Samus attaches the enemy and
 * switches it to draining, where it rides Samus until 64 controller-input changes free her and it
 * is flung off. Shots can detach or drop it, and animation cues toggle off-screen processing on
 * the enemy's place.
 */
namespace SuperMetroid.Core.Enemies.Beetom;

using System;
using System.Collections.Generic;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

internal sealed partial class BeetomBehavior : IEnemySpecies, IEnemyLoadedFactory<EnemySpawnSettings>
{
    /// <summary>
    /// Dependencies injected by the constructor and shared by every Beetom this behavior drives;
    /// per-enemy data lives in `BeetomEnemyState` and `RoomEnemyPlace`.
    /// </summary>
    readonly EnemyRoomBinding _room;
    readonly EnemyTerrain _terrain;
    readonly EnemyAudioQueue _audio;
    readonly EnemyFrameContext _frameContext;
    readonly EnemyCollision _collision;
    readonly PlaceInheritance<BeetomEnemyState> _inheritance;
    /// <summary>
    /// Static cache built once on first use and shared by all instances, since its handlers touch
    /// only the place passed in.
    /// </summary>
    static IdentityTable<BeetomCueKind, Action<RoomEnemyPlace>>? _applyBeetomCueTable;
    /// <summary>
    /// Per-instance cache, because its handlers call instance methods that use this behavior's
    /// terrain, random and audio services.
    /// </summary>
    IdentityTable<BeetomAction, Action<RoomEnemyPlace, BeetomEnemyState, SamusState, RoomLevelData, GameplayAction>>? _runBeetomMainTable;
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Beetom];

    /// <summary>
    /// Wraps a new `BeetomEntity` in a running occupant, passing this behavior so the entity can
    /// call back into the init, AI, touch and shot methods below.
    /// </summary>
    public EnemyOccupant CreateLoaded(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings)
    {
        return EnemyOccupant.Running(new BeetomEntity(this, occupant, place, common, surroundings));
    }

    internal BeetomBehavior(
        EnemyRoomBinding room,
        EnemyTerrain terrain,
        EnemyAudioQueue audio,
        EnemyFrameContext frameContext,
        EnemyCollision collision,
        PlaceInheritance<BeetomEnemyState> inheritance)
    {
        _room = room;
        _terrain = terrain;
        _audio = audio;
        _frameContext = frameContext;
        _collision = collision;
        _inheritance = inheritance;
    }

    /// <summary>
    /// Built on first access through `??=`, so later reads reuse the same table.
    /// </summary>
    static IdentityTable<BeetomCueKind, Action<RoomEnemyPlace>> ApplyBeetomCueForBeetomCueKind => _applyBeetomCueTable ??= new(new Dictionary<BeetomCueKind, Action<RoomEnemyPlace>>
    {
        [BeetomCueKind.ProcessOffScreen] = place => place.Processing = place.Processing.With(EnemyProcessing.OffScreen),
        [BeetomCueKind.StopProcessingOffScreen] = place => place.Processing = place.Processing.Without(EnemyProcessing.OffScreen)
    });

    /// <summary>
    /// Looks up the handler for the cue's kind and applies it to the given place.
    /// </summary>
    static void ApplyBeetomCue(RoomEnemyPlace place, BeetomCue cue)
        => ApplyBeetomCueForBeetomCueKind[cue.Kind].Invoke(place);

    internal BeetomEnemyState InitializeBeetom(
        RoomEnemyPlace place,
        SamusState samus,
        GameplayAction controllerInput)
    {
        // Builds the state through the inheritance helper, with `DecideAction` as the first action
        // the main table will run.
        var beetomEnemyState = EnemyCompositeListing.Inherit(_inheritance, place, previous => new BeetomEnemyState(previous, BeetomAction.DecideAction));
        // Sixty-four input changes must be seen while draining before the Beetom lets go;
        // `ResolveBeetomTouch` resets the same count.
        beetomEnemyState.ButtonCounter = 64;
        // Records the current input so that an input already held at spawn does not count as a
        // change during a later drain.
        beetomEnemyState.LastSeenPlayerActions = controllerInput;
        // Reseeds the room generator with a fixed species value, so the rolls
        // `ChooseDistantBeetomAction` takes next follow from that seed.
        _room.Random.Reseed(SpeciesRandomReseed.BeetomPlacement);
        // Starts crawling toward Samus; when the whole-pixel X values are equal, the right-facing
        // segment is used.
        SetBeetomAnimation(place, beetomEnemyState, samus.Position.X.Whole < place.Position.X.Whole ? BeetomSegment.CrawlingLeft : BeetomSegment.CrawlingRight);
        return beetomEnemyState;
    }

    /// <summary>
    /// In `DecideAction`, a horizontal gap under 96 whole pixels triggers a lunge. For example,
    /// Samus at X 100 and the Beetom at 180 give a gap of 80 and a lunge, while X 100 against 200
    /// gives 100 and a random distant choice. In the hop and lunge arcs, the number passed to rise
    /// and fall sets how the speed curve is stepped.
    /// </summary>
    IdentityTable<BeetomAction, Action<RoomEnemyPlace, BeetomEnemyState, SamusState, RoomLevelData, GameplayAction>> RunBeetomMainForBeetomAction => _runBeetomMainTable ??= new(new Dictionary<BeetomAction, Action<RoomEnemyPlace, BeetomEnemyState, SamusState, RoomLevelData, GameplayAction>>
    {
        [BeetomAction.DecideAction] = (place, state, samus, level, controllerInput) => state.Action =
            Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) < 96
                ? BeetomAction.StartLunge
                : BeetomAction.ChooseIdleCrawlOrHop,
        [BeetomAction.ChooseIdleCrawlOrHop] = (place, state, samus, level, controllerInput) => ChooseDistantBeetomAction(state),
        [BeetomAction.StartIdling] = (place, state, samus, level, controllerInput) => { state.ActionTimer = UpdateCountdown.For(33); state.Action = BeetomAction.Idling; },
        [BeetomAction.StartCrawling] = (place, state, samus, level, controllerInput) => StartBeetomCrawling(place, state, state.Heading),
        [BeetomAction.StartShortHop] = (place, state, samus, level, controllerInput) => StartBeetomHop(place, state, state.Heading, BeetomHopLength.Short),
        [BeetomAction.StartLongHop] = (place, state, samus, level, controllerInput) => StartBeetomHop(place, state, state.Heading, BeetomHopLength.Long),
        [BeetomAction.StartLunge] = (place, state, samus, level, controllerInput) => StartBeetomLunge(place, state, samus),
        [BeetomAction.StartDraining] = (place, state, samus, level, controllerInput) => StartBeetomDrain(place, state, state.Heading),
        [BeetomAction.StartDropping] = (place, state, samus, level, controllerInput) => StartBeetomDrop(place, state),
        [BeetomAction.StartBeingFlung] = (place, state, samus, level, controllerInput) => { state.YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start; state.Action = BeetomAction.BeingFlung; },
        [BeetomAction.Idling] = (place, state, samus, level, controllerInput) => { if (state.ActionTimer.Step()) state.Action = BeetomAction.DecideAction; },
        [BeetomAction.Crawling] = (place, state, samus, level, controllerInput) => RunBeetomCrawl(place, state, level, state.Heading),
        [BeetomAction.ShortHopRising] = (place, state, samus, level, controllerInput) => { RiseBeetom(place, state, level, 4, BeetomAction.ShortHopFalling); MoveBeetomAcrossArc(place, state, level, state.Heading, BeetomArcKind.Hop); },
        [BeetomAction.ShortHopFalling] = (place, state, samus, level, controllerInput) => { FallBeetom(place, state, level, 4); MoveBeetomAcrossArc(place, state, level, state.Heading, BeetomArcKind.Hop); },
        [BeetomAction.LongHopRising] = (place, state, samus, level, controllerInput) => { RiseBeetom(place, state, level, 5, BeetomAction.LongHopFalling); MoveBeetomAcrossArc(place, state, level, state.Heading, BeetomArcKind.Hop); },
        [BeetomAction.LongHopFalling] = (place, state, samus, level, controllerInput) => { FallBeetom(place, state, level, 5); MoveBeetomAcrossArc(place, state, level, state.Heading, BeetomArcKind.Hop); },
        [BeetomAction.LungeRising] = (place, state, samus, level, controllerInput) => { RiseBeetom(place, state, level, 5, BeetomAction.LungeFalling); MoveBeetomAcrossArc(place, state, level, state.Heading, BeetomArcKind.Lunge); },
        [BeetomAction.LungeFalling] = (place, state, samus, level, controllerInput) => { FallBeetom(place, state, level, 3); MoveBeetomAcrossArc(place, state, level, state.Heading, BeetomArcKind.Lunge); },
        [BeetomAction.Draining] = (place, state, samus, level, controllerInput) => RunBeetomDrain(place, state, samus, level, controllerInput, state.Heading),
        [BeetomAction.Dropping] = (place, state, samus, level, controllerInput) => RunBeetomDrop(place, state, level),
        [BeetomAction.BeingFlung] = (place, state, samus, level, controllerInput) => RunFlungBeetom(place, state, level)
    });

    /// <summary>
    /// Runs exactly one handler per frame; most `Start...` handlers only set up state, so their
    /// running action begins on the next frame.
    /// </summary>
    void RunBeetomMain(RoomEnemyPlace place, BeetomEnemyState state, SamusState samus, RoomLevelData level, GameplayAction controllerInput)
        => RunBeetomMainForBeetomAction[state.Action].Invoke(place, state, samus, level, controllerInput);

    /// <summary>
    /// Makes a single random roll that decides both the next action and the facing.
    /// </summary>
    internal void ChooseDistantBeetomAction(BeetomEnemyState state)
    {
        var roll = _room.Random.Generate();
        var choice = BeetomDecisions.DistantChoice.Choose(roll);
        // Only choices that carry a heading overwrite it; otherwise the previous heading stays and
        // is used by the `Start...` handler that follows.
        if (choice.Heading is { } heading) state.Begin(choice.Action, heading);
        else state.Action = choice.Action;
        state.Facing = BeetomDecisions.FacesRight.IsTakenBy(roll)
            ? HorizontalDirection.Right
            : HorizontalDirection.Left;
    }

    /// <summary>
    /// `Begin` sets both the action and the heading that the crawl handler reads each frame.
    /// </summary>
    internal static void StartBeetomCrawling(RoomEnemyPlace place, BeetomEnemyState state, HorizontalDirection direction)
    {
        state.Begin(BeetomAction.Crawling, direction);
        SetBeetomAnimation(place, state, direction == HorizontalDirection.Left ? BeetomSegment.CrawlingLeft : BeetomSegment.CrawlingRight);
    }

    /// <summary>
    /// Sets the curve start point for the chosen leap before entering its rising action. Any value
    /// other than `Short` or `Long` throws.
    /// </summary>
    static void StartBeetomHop(RoomEnemyPlace place, BeetomEnemyState state, HorizontalDirection direction, BeetomHopLength length)
    {
        switch (length)
        {
            case BeetomHopLength.Short:
                state.YSpeedCurvePlace = BeetomLeapDefinitions.ShortLeap.StartPlace;
                state.Begin(BeetomAction.ShortHopRising, direction);
                break;
            case BeetomHopLength.Long:
                state.YSpeedCurvePlace = BeetomLeapDefinitions.LongLeap.StartPlace;
                state.Begin(BeetomAction.LongHopRising, direction);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(length), length, "Unknown Beetom hop.");
        }
        SetBeetomAnimation(place, state, direction == HorizontalDirection.Left ? BeetomSegment.HopLeft : BeetomSegment.HopRight);
    }

    /// <summary>
    /// Aims the lunge at Samus's side and sets both heading and facing to it; equal X values lunge
    /// right.
    /// </summary>
    static void StartBeetomLunge(RoomEnemyPlace place, BeetomEnemyState state, SamusState samus)
    {
        var direction = samus.Position.X.Whole < place.Position.X.Whole
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;
        state.YSpeedCurvePlace = BeetomLeapDefinitions.Lunge.StartPlace;
        state.Facing = direction;
        state.Begin(BeetomAction.LungeRising, direction);
        SetBeetomAnimation(place, state, direction == HorizontalDirection.Left ? BeetomSegment.HopLeft : BeetomSegment.HopRight);
    }

    /// <summary>
    /// Only the draining animation and heading are set here; attachment and the button count are
    /// handled in `ResolveBeetomTouch`.
    /// </summary>
    internal static void StartBeetomDrain(RoomEnemyPlace place, BeetomEnemyState state, HorizontalDirection side)
    {
        SetBeetomAnimation(place, state, side == HorizontalDirection.Left ? BeetomSegment.DrainingLeft : BeetomSegment.DrainingRight);
        state.Begin(BeetomAction.Draining, side);
    }

    /// <summary>
    /// Keeps the current heading and picks the crawl segment from `Facing`, which arc and fling
    /// handlers reverse just before requesting a drop.
    /// </summary>
    static void StartBeetomDrop(RoomEnemyPlace place, BeetomEnemyState state)
    {
        SetBeetomAnimation(place, state, state.Facing == HorizontalDirection.Right ? BeetomSegment.CrawlingRight : BeetomSegment.CrawlingLeft);
        state.Action = BeetomAction.Dropping;
    }

    /// <summary>
    /// Each frame either ends the crawl on timer expiry, turns at a ledge, or moves and turns at a
    /// wall.
    /// </summary>
    void RunBeetomCrawl(RoomEnemyPlace place, BeetomEnemyState state, RoomLevelData level, HorizontalDirection direction)
    {
        // On expiry, reloads 65 frames and returns control to `DecideAction` without moving this
        // frame.
        if (state.ActionTimer.Step())
        {
            state.ActionTimer = UpdateCountdown.For(65);
            state.Action = BeetomAction.DecideAction;
            return;
        }

        // Ledge probe: shifts X by the probe reach in the travel direction and tries to move down
        // one pixel there.
        var tilesMoved = TowardDirection.Toward(BeetomMotionDefinitions.LedgeProbeReach, direction);
        place.Position = place.Position.WithWholeX(place.Position.X.Whole + tilesMoved);
        // No collision below the probe point means a ledge, so the Beetom turns around.
        if (!_terrain.MoveEnemyVertically(level, place, SignedSixteenSixteen.FromWholePixels(1)))
        {
            state.Begin(BeetomAction.StartCrawling, direction.Reversed());
            // Undoes the one-pixel drop and the probe shift, leaving the position as it was before
            // the probe.
            place.Position = place.Position.WithWholeY(place.Position.Y.Whole - 1);
            place.Position = place.Position.WithWholeX(place.Position.X.Whole - tilesMoved);
            return;
        }

        // Floor was found, so only the probe shift is undone before the real move.
        place.Position = place.Position.WithWholeX(place.Position.X.Whole - tilesMoved);
        var speed = TowardDirection.Toward(BeetomMotionDefinitions.CrawlSpeed, direction);
        // A horizontal collision means a wall, so the crawl restarts in the reversed direction.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, speed))
        {
            state.Begin(BeetomAction.StartCrawling, direction.Reversed());
        }
    }

    /// <summary>
    /// Moves the enemy horizontally along a hop or lunge arc. Lunges use their own speed. Hitting a
    /// wall reverses facing and switches to a drop, which also ends the vertical arc.
    /// </summary>
    void MoveBeetomAcrossArc(RoomEnemyPlace place, BeetomEnemyState state, RoomLevelData level, HorizontalDirection direction, BeetomArcKind arc)
    {
        var speed = arc == BeetomArcKind.Lunge
            ? TowardDirection.Toward(BeetomMotionDefinitions.LungeSpeed, direction)
            : TowardDirection.Toward(BeetomMotionDefinitions.HopSpeed, direction);
        if (!_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, speed)) return;
        state.Facing = state.Facing.Reversed();
        state.Action = BeetomAction.StartDropping;
    }

    /// <summary>
    /// Moves up by the curve's current speed. A ceiling hit cuts the rise into a drop. Otherwise
    /// `StepRisingSpeed` advances the curve, and when it returns true the given falling action
    /// takes over.
    /// </summary>
    void RiseBeetom(RoomEnemyPlace place, BeetomEnemyState state, RoomLevelData level, int marks, BeetomAction fall)
    {
        if (_terrain.MoveEnemyVertically(level, place, state.YSpeedCurvePlace.Speed.Negative))
        {
            state.Action = BeetomAction.StartDropping;
        }
        else if (state.StepRisingSpeed(marks))
        {
            state.Action = fall;
        }
    }

    /// <summary>
    /// Moves down by the curve speed; landing on ground returns to `DecideAction`, otherwise the
    /// falling speed keeps building.
    /// </summary>
    void FallBeetom(RoomEnemyPlace place, BeetomEnemyState state, RoomLevelData level, int marks)
    {
        if (_terrain.MoveEnemyVertically(level, place, state.YSpeedCurvePlace.Speed.Positive))
        {
            state.Action = BeetomAction.DecideAction;
            return;
        }
        state.StepFallingSpeed(marks);
    }

    /// <summary>
    /// While the counter is nonzero, the Beetom is pinned to Samus's X and four pixels above her Y.
    /// A frame counts only when the input differs from the last one recorded, so holding a button
    /// counts once, while alternating inputs count every frame.
    /// </summary>
    void RunBeetomDrain(RoomEnemyPlace place, BeetomEnemyState state, SamusState samus, RoomLevelData level, GameplayAction controllerInput, HorizontalDirection side)
    {
        if (state.ButtonCounter != 0)
        {
            place.Position = place.Position.WithWhole(new(samus.Position.X.Whole, samus.Position.Y.Whole - 4));
            if (controllerInput != state.LastSeenPlayerActions)
            {
                state.LastSeenPlayerActions = controllerInput;
                state.ButtonCounter--;
            }
            return;
        }

        // Once free, it is pushed 16 pixels away from the side it drained from. For example, with
        // `side` Left it moves +16.
        var tilesMoved = TowardDirection.Toward(16, side.Reversed());
        var speed = SignedSixteenSixteen.FromWholePixels(tilesMoved);
        // If that push hits a wall, facing flips and a 32-pixel move back toward `side` places it
        // on the other side instead, -32 in the Left example.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, speed))
        {
            state.Facing = side.Reversed();
            var correction = SignedSixteenSixteen.FromWholePixels(TowardDirection.Toward(32, side));
            _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, correction);
        }
        state.AttachedToSamus = false;
        state.Action = BeetomAction.StartBeingFlung;
    }

    /// <summary>
    /// Falls at a fixed speed until it touches ground, then crawls in the direction it faces.
    /// </summary>
    void RunBeetomDrop(RoomEnemyPlace place, BeetomEnemyState state, RoomLevelData level)
    {
        if (!_terrain.MoveEnemyVertically(
            level,
            place,
            BeetomMotionDefinitions.DropSpeed))
            return;
        state.Begin(BeetomAction.StartCrawling, state.Facing);
    }

    /// <summary>
    /// Handles the fling that follows a drain. The vertical step can set `DecideAction`, but the
    /// horizontal step runs in the same frame and a wall hit then overrides it with
    /// `StartDropping`.
    /// </summary>
    void RunFlungBeetom(RoomEnemyPlace place, BeetomEnemyState state, RoomLevelData level)
    {
        if (_terrain.MoveEnemyVertically(level, place, state.YSpeedCurvePlace.Speed.Positive))
        {
            state.Action = BeetomAction.DecideAction;
        }
        else
        {
            // Still airborne, so the fall speed curve advances by one step.
            state.StepFallingSpeed(1);
        }
        // Moves against `Facing`, which `RunBeetomDrain` set to the side it was pushed toward when
        // a wall blocked the first push.
        var speed = TowardDirection.Toward(BeetomMotionDefinitions.FlungSpeed, state.Facing.Reversed());
        if (!_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, speed))
            return;
        state.Facing = state.Facing.Reversed();
        state.Action = BeetomAction.StartDropping;
    }

    /// <summary>
    /// Handles contact with Samus. The first contact attaches the Beetom and starts a drain with a
    /// fresh 64-count, drawn in front of Samus. A body attack resolves as an ordinary touch with
    /// the death animation and skips draining. Otherwise the sound plays on the enemy-pass cadence
    /// only while health is at least 30, and damage lands on the place's own frame cadence.
    /// </summary>
    void ResolveBeetomTouch(RoomEnemyOccupant beetom, BeetomEnemyState state, SamusState samus, PseudoScrewCharge pseudoScrew)
    {
        var place = beetom.Place;
        if (!state.AttachedToSamus)
        {
            state.Begin(BeetomAction.StartDraining, state.Facing);
            state.AttachedToSamus = true;
            state.ButtonCounter = 64;
            place.Stacking = EnemyStacking.InFrontOfSamus;
        }
        if (samus.HorizontalSpeed.BodyAttack != SamusBodyAttack.None)
        {
            _collision.ResolveOrdinaryTouch(beetom, samus, pseudoScrew, TouchDeathAnimation.Play);
            // Hurt timers are cleared after both the body-attack touch and drain damage.
            samus.ClearHurtTimers();
            return;
        }
        if (BeetomCadenceDefinitions.DrainSound.IsDue(_frameContext.EnemyPassCount)
            && samus.Health >= 30)
        {
            _audio.QueueEnemySound(RoomSound.IncrementalEnergy, SoundRequestPriority.Normal);
        }
        if (!BeetomCadenceDefinitions.DrainDamage.IsDue(place.FrameCounter)) return;
        SamusSuitDamage.Hurt(samus, beetom.Definition.Damage);
        samus.ClearHurtTimers();
    }

    /// <summary>
    /// Runs after the common shot handling. A kill leaves state untouched. A freeze during a drain
    /// drops the Beetom off Samus, and any surviving hit clears attachment so the next touch
    /// re-attaches with a fresh count.
    /// </summary>
    internal static void ResolveBeetomShotAfterCommon(RoomEnemyPlace place, BeetomEnemyState state)
    {
        if (place.Health == 0) return;
        if (place.Freeze.IsRunning && state.Action == BeetomAction.Draining)
            state.Action = BeetomAction.StartDropping;
        state.AttachedToSamus = false;
    }

    /// <summary>
    /// Restarts playback from the first frame of the given segment, replacing any animation in
    /// progress.
    /// </summary>
    static void SetBeetomAnimation(RoomEnemyPlace place, BeetomEnemyState state, BeetomSegment segment)
        => state.Playback = EnemyAnimationPlayback.Start(place, BeetomAnimations.StartingWith(segment));

    /// <summary>
    /// Reaction that sets only the after-common bomb step supplied by the caller.
    /// </summary>
    internal static EnemyBombReaction BeetomBombReaction(Action<EnemyBombHitContext> afterCommon) => new()
    {
        AfterCommon = afterCommon
    };

    /// <summary>
    /// Unpacks the AI frame into the main dispatch.
    /// </summary>
    internal void RunBeetomMainAi(RoomEnemyPlace place, BeetomEnemyState beetomEnemyState, IEnemyAiFrame frame)
        => RunBeetomMain(place, beetomEnemyState, frame.Samus, frame.Level, frame.ControllerInput);

    /// <summary>
    /// Advances the animation held in the state through the static accessors and routes each cue
    /// reached to this place.
    /// </summary>
    internal static void AdvanceBeetomTypedAnimation(RoomEnemyPlace place, BeetomEnemyState beetomEnemyState)
    {
        EnemyAnimationPlayback.AdvanceApplyingCues(
            place,
            beetomEnemyState,
            BeetomAnimations.Segments,
            static state => state.Playback,
            static (state, playback) => state.Playback = playback,
            (_, cue) => ApplyBeetomCue(place, cue));
    }

    /// <summary>
    /// Reaction that sets only the after-common shot step supplied by the caller.
    /// </summary>
    internal static EnemyShotReaction BeetomShotReaction(
        Action<EnemyShotHitContext> afterCommon)
        => new()
        {
            AfterCommon = afterCommon
        };

    /// <summary>
    /// Unpacks the touch context into `ResolveBeetomTouch`.
    /// </summary>
    internal void ReactToBeetomTouch(EnemyTouchContext context, BeetomEnemyState beetomEnemyState)
        => ResolveBeetomTouch(context.Occupant, beetomEnemyState, context.Samus, context.PseudoScrew);
}
