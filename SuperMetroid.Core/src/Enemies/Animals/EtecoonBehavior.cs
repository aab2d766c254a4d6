/*
 * Runs the per-update state machine for the Etecoon enemy species. The factory wraps each spawn in
 * an entity that calls back into this behavior. `InitializeEtecoon` starts it dormant on the route
 * from its spawn settings. Each AI update enters `RunEtecoonMainAi`, which finds the handler for
 * `state.Action` in a lazily built table. Handlers tick `ActionTimer`, move through
 * `EnemyTerrain`, then set the next action, velocity and playback. An earthquake freeze in
 * `QuakePauseFrames` skips dispatch entirely, and the route settings decide what happens after
 * landing, whether lessons repeat and whether the long run is taken.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Etecoon species state machine entry.
/// </summary>
internal sealed partial class EtecoonBehavior
    : IEnemySpecies, IEnemySpawnFactory<EtecoonSpawnSettings>, IEnemyEntityFactory
{
    /// <summary>
    /// The only definition id this species answers for.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Etecoon];

    /// <summary>
    /// Each occupant gets its own entity, but all of them share this behavior instance and its
    /// collaborators, so per-enemy data must live in `EtecoonEnemyState`, never in fields here.
    /// </summary>
    public EnemyOccupant Create(RoomEnemyOccupant occupant, EtecoonSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
        => EnemyOccupant.Running(new EtecoonEntity(this, occupant, place, common, settings));

    /// <summary>
    /// Collaborators are shared by every Etecoon this instance creates: the door passage gates
    /// waking, terrain does all movement, the earthquake triggers freezes and the audio queue takes
    /// cries, jumps and wall sounds.
    /// </summary>
    internal EtecoonBehavior(EnemyTerrain terrain, RoomEarthquake earthquake, DoorPassage doorPassage, EnemyAudioQueue audio)
    {
        _audio = audio;
        _doorPassage = doorPassage;
        _terrain = terrain;
        _earthquake = earthquake;
    }

    private readonly EnemyAudioQueue _audio;

    /// <summary>
    /// Gates the jump and wall sounds, but not the wake cry; for example Samus at whole X 255 hears
    /// nothing, at 256 she does.
    /// </summary>
    private static bool SamusHearsEtecoon(SamusState samus)
        => samus.Position.X.Whole >= 256;

    /// <summary>
    /// Builds the starting state as Dormant on the spawn route. The place is flagged to animate and
    /// given the origin frame before playback begins at the starting crouch, so the crouch plays
    /// while the Etecoon waits for Samus.
    /// </summary>
    internal static EtecoonEnemyState InitializeEtecoon(EtecoonSpawnSettings etecoonSpawnSettings, RoomEnemyPlace place)
    {
        var state = new EtecoonEnemyState(EtecoonAction.Dormant, etecoonSpawnSettings.Route);
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.Frame = EnemyFrameId.PointAtOrigin;
        state.Playback = EnemyAnimationPlayback.Start(place, EtecoonAnimations.StartingWith(EtecoonSegment.StartingCrouch));
        return state;
    }

    /// <summary>
    /// While a door passage is under way, the Dormant and Flexing handlers return without doing
    /// anything.
    /// </summary>
    private readonly DoorPassage _doorPassage;

    private readonly EnemyTerrain _terrain;

    private readonly RoomEarthquake _earthquake;

    /// <summary>
    /// Built on first use with `field ??=` and kept per instance, because the lambdas call instance
    /// handlers that use the terrain, audio and earthquake fields. Every entry takes the same four
    /// arguments and passes on only the ones its handler needs.
    /// </summary>
    private IdentityTable<EtecoonAction, Action<RoomEnemyPlace, EtecoonEnemyState, SamusState, RoomLevelData>> RunEtecoonMainForEtecoonAction
    {
        get => field ??=
        new IdentityTable<EtecoonAction, Action<RoomEnemyPlace, EtecoonEnemyState, SamusState, RoomLevelData>> (
            new Dictionary<EtecoonAction, Action<RoomEnemyPlace, EtecoonEnemyState, SamusState, RoomLevelData>>
            () {
                [EtecoonAction.Dormant] = (place, state, samus, level) => { RunEtecoonDormant(place, state, samus); },
                [EtecoonAction.Flexing] = (place, state, samus, level) => { RunEtecoonFlexing(place, state); },
                [EtecoonAction.PreJumpCountdown] = (place, state, samus, level) => { RunEtecoonPreJumpCountdown(place, state, samus); },
                [EtecoonAction.InitialJump] = (place, state, samus, level) => { RunEtecoonInitialJump(place, state, samus, level); },
                [EtecoonAction.FaceSamusPause] = (place, state, samus, level) => { RunEtecoonFaceSamusPause(place, state); },
                [EtecoonAction.RunLeftToWall] = (place, state, samus, level) => { RunEtecoonLeftToWall(place, state, level); },
                [EtecoonAction.RunRightToWall] = (place, state, samus, level) => { RunEtecoonRightToWall(place, state, level); },
                [EtecoonAction.Airborne] = (place, state, samus, level) => { RunEtecoonAirborne(place, state, samus, level); },
                [EtecoonAction.WallPause] = (place, state, samus, level) => { RunEtecoonWallPause(place, state); },
                [EtecoonAction.RouteAfterLanding] = (place, state, samus, level) => { RunEtecoonRouteAfterLanding(place, state); },
                [EtecoonAction.MoveLeftToTeachingStart] = (place, state, samus, level) => { RunEtecoonMoveLeftToTeachingStart(place, state, level); },
                [EtecoonAction.MoveRightToTeachingStart] = (place, state, samus, level) => { RunEtecoonMoveRightToTeachingStart(place, state, level); },
                [EtecoonAction.RunRightToLongJump] = (place, state, samus, level) => { RunEtecoonRightToLongJump(place, state, level); },
                [EtecoonAction.LongJump] = (place, state, samus, level) => { RunEtecoonLongJump(place, state, samus, level); },
                [EtecoonAction.RunRightAfterLongJump] = (place, state, samus, level) => { RunEtecoonRightAfterLongJump(place, state, level); },
                [EtecoonAction.LongJumpLanding] = (place, state, samus, level) => { RunEtecoonLongJumpLanding(place, state, samus, level); },
                [EtecoonAction.TeachingJump] = (place, state, samus, level) => { RunEtecoonTeachingJump(place, state, samus, level); },
                [EtecoonAction.IdleBetweenTeachingJumps] = (place, state, samus, level) => { RunEtecoonIdleBetweenTeachingJumps(place, state, samus); },
                [EtecoonAction.WaitForSamusBeforeLongRun] = (place, state, samus, level) => { RunEtecoonWaitForSamusBeforeLongRun(place, state, samus); },
                [EtecoonAction.RunRightToReturnJump] = (place, state, samus, level) => { RunEtecoonRightToReturnJump(place, state, level); },
                [EtecoonAction.ReturnJump] = (place, state, samus, level) => { RunEtecoonReturnJump(place, state, samus, level); }, });
    }

    /// <summary>
    /// A running quake pause swallows the whole update: only the pause counts down, so position,
    /// action timer and velocity stay frozen. The pause itself is armed from inside the airborne,
    /// wall and teaching handlers.
    /// </summary>
    private void RunEtecoonMain(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus, RoomLevelData level)
    {
        if (state.QuakePauseFrames.IsRunning)
        {
            state.QuakePauseFrames.Count();
            return;
        }

        RunEtecoonMainForEtecoonAction[state.Action].Invoke(place, state, samus, level);
    }

    /// <summary>
    /// Wakes once no door passage is under way and Samus is less than 128 whole pixels away
    /// vertically. The cry depends only on the route flag and is queued at Essential priority
    /// wherever Samus stands. Flexing then lasts 256 updates.
    /// </summary>
    private void RunEtecoonDormant(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus)
    {
        if (_doorPassage.IsUnderWay)
            return;

        if (!EtecoonIsWithinY(place, samus, 128))
            return;

        if (EtecoonRouteDefinitions.Routes[state.Route].CriesOnWaking)
            _audio.QueueEnemySound(EnemySoundEffectDefinitions.EtecoonWakeSound, SoundRequestPriority.Essential);

        state.Playback = new AnimationPlayback<EtecoonSegment>(EtecoonAnimations.Flexing, AnimationPlace.StartOfAnimation);
        place.AnimationClock.StepOnNextUpdate();
        state.Action = EtecoonAction.Flexing;
        state.ActionTimer = UpdateCountdown.For(256);
    }

    /// <summary>
    /// Also held by a door passage. After the 256 flex updates it turns into a left-facing hop that
    /// waits 11 more updates before leaving the ground.
    /// </summary>
    private void RunEtecoonFlexing(RoomEnemyPlace place, EtecoonEnemyState state)
    {
        if (_doorPassage.IsUnderWay)
            return;

        if (!DecrementEtecoonTimerAndTestExpired(state))
            return;

        StartEtecoonAnimation(place, state, EtecoonSegment.HoppingFacingLeft);
        state.Action = EtecoonAction.PreJumpCountdown;
        state.ActionTimer = UpdateCountdown.For(11);
    }

    /// <summary>
    /// Sets the hop speed only once the 11-update countdown expires, so the Etecoon crouches in
    /// place until then.
    /// </summary>
    private void RunEtecoonPreJumpCountdown(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus)
    {
        if (!DecrementEtecoonTimerAndTestExpired(state))
            return;

        SetEtecoonVerticalVelocity(state, EtecoonMotionDefinitions.HopSpeed);
        StartEtecoonAnimation(place, state, EtecoonSegment.ContinueHoppingFacingLeft);
        state.Action = EtecoonAction.InitialJump;
        if (SamusHearsEtecoon(samus))
            _audio.QueueEnemySound(EnemySoundEffectDefinitions.EtecoonJumpSound, SoundRequestPriority.Normal);
    }

    /// <summary>
    /// Acts only on updates where the vertical move returns true. With non-negative vertical
    /// velocity it either reacts to a nearby Samus or loops back into another hop. With negative
    /// velocity it zeroes vertical speed and holds the crest pose, so the next move starts from
    /// zero.
    /// </summary>
    private void RunEtecoonInitialJump(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus, RoomLevelData level)
    {
        if (!MoveEtecoonVertically(place, state, samus, level))
            return;

        if (!state.Velocity.Y.IsNegative)
        {
            // Samus must be under 64 pixels away on both axes, with strict comparisons. The
            // Etecoon heads away from her: with Samus 40 pixels to the right,
            // `SamusIsToEtecoonsLeft` is false, so it looks right and heads left, pausing 32
            // updates first.
            if (EtecoonIsWithinY(place, samus, 64) && EtecoonIsWithinX(place, samus, 64))
            {
                if (!SamusIsToEtecoonsLeft(place, samus))
                {
                    StartEtecoonAnimation(place, state, EtecoonSegment.LookRightAtSamusAndRunLeft);
                    state.Head(HorizontalDirection.Left);
                }
                else
                {
                    StartEtecoonAnimation(place, state, EtecoonSegment.LookLeftAtSamusAndRunRight);
                    state.Head(HorizontalDirection.Right);
                }

                state.ActionTimer = UpdateCountdown.For(32);
                state.Action = EtecoonAction.FaceSamusPause;
                return;
            }

            // Samus is not close, so the hop cycle repeats: PreJumpCountdown, then InitialJump,
            // again and again.
            state.ActionTimer = UpdateCountdown.For(11);
            state.Action = EtecoonAction.PreJumpCountdown;
            StartEtecoonAnimation(place, state, EtecoonSegment.HoppingFacingLeft);
            return;
        }

        SetEtecoonVerticalVelocity(state, SignedSixteenSixteen.Zero);
        place.AnimationClock.HoldFor(EtecoonTimingDefinitions.CrestHold);
        state.Playback = EtecoonAnimations.LeftHopFromCrest;
    }

    /// <summary>
    /// After 32 updates, sets the run speed from the heading chosen in InitialJump. Hop speed is
    /// set here as well; running never changes it, so it is still in place when a later wall jump
    /// goes airborne.
    /// </summary>
    private static void RunEtecoonFaceSamusPause(RoomEnemyPlace place, EtecoonEnemyState state)
    {
        if (!DecrementEtecoonTimerAndTestExpired(state))
            return;

        if (state.Heading == HorizontalDirection.Right)
        {
            StartEtecoonAnimation(place, state, EtecoonSegment.BeginRunningRight);
            SetEtecoonHorizontalVelocity(state, EtecoonMotionDefinitions.RightRunSpeed);
            state.Action = EtecoonAction.RunRightToWall;
        }
        else
        {
            StartEtecoonAnimation(place, state, EtecoonSegment.BeginRunningLeft);
            SetEtecoonHorizontalVelocity(state, EtecoonMotionDefinitions.LeftRunSpeed);
            state.Action = EtecoonAction.RunLeftToWall;
        }

        SetEtecoonVerticalVelocity(state, EtecoonMotionDefinitions.HopSpeed);
    }

    /// <summary>
    /// Never jumps off a left wall. When the horizontal move returns true it just turns and runs
    /// right, keeping the vertical velocity it already had.
    /// </summary>
    private void RunEtecoonLeftToWall(RoomEnemyPlace place, EtecoonEnemyState state, RoomLevelData level)
    {
        if (!MoveEtecoonHorizontally(place, state, level))
            return;

        SetEtecoonHorizontalVelocity(state, EtecoonMotionDefinitions.RightRunSpeed);
        state.Action = EtecoonAction.RunRightToWall;
        StartEtecoonAnimation(place, state, EtecoonSegment.RunningRight);
        state.Head(HorizontalDirection.Right);
    }

    /// <summary>
    /// Checks for an attachment block `RightWallLookahead` ahead before moving. When one is found,
    /// the Etecoon goes airborne without moving this update. Its vertical velocity is still the
    /// HopSpeed set before the run began.
    /// </summary>
    private void RunEtecoonRightToWall(RoomEnemyPlace place, EtecoonEnemyState state, RoomLevelData level)
    {
        if (EnemyTerrain.EnemyMeetsAttachmentBlockHorizontallyAhead(level, place, EtecoonMotionDefinitions.RightWallLookahead))
        {
            StartEtecoonAnimation(place, state, EtecoonSegment.JumpingRight);
            state.Action = EtecoonAction.Airborne;
            return;
        }

        MoveEtecoonHorizontally(place, state, level);
    }

    /// <summary>
    /// The earthquake check may arm a freeze, but this update still finishes. Horizontal movement
    /// is tried first; when it returns true the Etecoon flips heading and clings for 8 updates,
    /// skipping vertical movement this update. Otherwise the vertical move returning true ends the
    /// flight and starts the 11-update landing pause.
    /// </summary>
    private void RunEtecoonAirborne(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus, RoomLevelData level)
    {
        PauseEtecoonForEarthquake(place, state);

        if (MoveEtecoonHorizontally(place, state, level))
        {
            if (state.Heading == HorizontalDirection.Right)
            {
                StartEtecoonAnimation(place, state, EtecoonSegment.WallJumpLeftEligible);
                state.Head(HorizontalDirection.Left);
            }
            else
            {
                StartEtecoonAnimation(place, state, EtecoonSegment.WallJumpRightEligible);
                state.Head(HorizontalDirection.Right);
            }

            state.Action = EtecoonAction.WallPause;
            state.ActionTimer = UpdateCountdown.For(8);
            if (SamusHearsEtecoon(samus))
                _audio.QueueEnemySound(EnemySoundEffectDefinitions.EtecoonWallSound, SoundRequestPriority.Normal);
            return;
        }

        if (!MoveEtecoonVertically(place, state, samus, level))
            return;

        StartEtecoonAnimation(place, state, state.Heading == HorizontalDirection.Right
            ? EtecoonSegment.RunningRight
            : EtecoonSegment.RunningLeft);
        state.ActionTimer = UpdateCountdown.For(11);
        state.Action = EtecoonAction.RouteAfterLanding;
        SetEtecoonVerticalVelocity(state, EtecoonMotionDefinitions.HopSpeed);
    }

    /// <summary>
    /// After 8 updates, pushes off with run speed in the new heading and hop speed, back into
    /// Airborne. It bounces between walls this way until a vertical move returns true.
    /// </summary>
    private void RunEtecoonWallPause(RoomEnemyPlace place, EtecoonEnemyState state)
    {
        PauseEtecoonForEarthquake(place, state);

        if (!DecrementEtecoonTimerAndTestExpired(state))
            return;

        if (state.Heading == HorizontalDirection.Right)
        {
            StartEtecoonAnimation(place, state, EtecoonSegment.WallJumpRight);
            SetEtecoonHorizontalVelocity(state, EtecoonMotionDefinitions.RightRunSpeed);
        }
        else
        {
            StartEtecoonAnimation(place, state, EtecoonSegment.WallJumpLeft);
            SetEtecoonHorizontalVelocity(state, EtecoonMotionDefinitions.LeftRunSpeed);
        }

        state.Action = EtecoonAction.Airborne;
        SetEtecoonVerticalVelocity(state, EtecoonMotionDefinitions.HopSpeed);
    }

    /// <summary>
    /// Static, because each entry only needs the state and static helpers. Every entry sets the
    /// action, playback and horizontal speed; the caller has already set vertical speed and steps
    /// the clock afterwards. TeachAtOnce always uses right run speed and picks its hop segment from
    /// the heading.
    /// </summary>
    private static IdentityTable<EtecoonRoute, Action<EtecoonEnemyState>> RunEtecoonRouteAfterLandingForEtecoonRoute
    {
        get => field ??=
        new IdentityTable<EtecoonRoute, Action<EtecoonEnemyState>> (
            new Dictionary<EtecoonRoute, Action<EtecoonEnemyState>>
            () {
                [EtecoonRoute.RunLeftToTeachingStart] = state =>
                {
                    state.Action = EtecoonAction.MoveLeftToTeachingStart;
                    state.Playback = new AnimationPlayback<EtecoonSegment>(
                        EtecoonAnimations.StartingWith(EtecoonSegment.RunningLeft), AnimationPlace.StartOfAnimation);
                    SetEtecoonHorizontalVelocity(state, EtecoonMotionDefinitions.LeftRunSpeed);
                },
                [EtecoonRoute.RunRightToTeachingStart] = state =>
                {
                    state.Action = EtecoonAction.MoveRightToTeachingStart;
                    state.Playback = new AnimationPlayback<EtecoonSegment>(
                        EtecoonAnimations.StartingWith(EtecoonSegment.RunningRight), AnimationPlace.StartOfAnimation);
                    SetEtecoonHorizontalVelocity(state, EtecoonMotionDefinitions.RightRunSpeed);
                },
                [EtecoonRoute.TeachAtOnce] = state =>
                {
                    state.Action = EtecoonAction.TeachingJump;
                    state.Playback = new AnimationPlayback<EtecoonSegment>(EtecoonAnimations.StartingWith(
                        state.Heading == HorizontalDirection.Right
                            ? EtecoonSegment.ContinueHoppingFacingRight
                            : EtecoonSegment.HoppingFacingRight),
                        AnimationPlace.StartOfAnimation);
                    SetEtecoonHorizontalVelocity(state, EtecoonMotionDefinitions.RightRunSpeed);
                }, });
    }

    /// <summary>
    /// The clock step comes after the route entry, because the entries receive only the state and
    /// cannot call `StartEtecoonAnimation` themselves.
    /// </summary>
    private static void RunEtecoonRouteAfterLanding(RoomEnemyPlace place, EtecoonEnemyState state)
    {
        if (!DecrementEtecoonTimerAndTestExpired(state))
            return;

        SetEtecoonVerticalVelocity(state, EtecoonMotionDefinitions.HopSpeed);

        // Indexing with a route that has no entry is left to `IdentityTable`; the three entries
        // above are the routes handled here.
        EtecoonRoute route = state.Route;
        RunEtecoonRouteAfterLandingForEtecoonRoute[route].Invoke(state);

        place.AnimationClock.StepOnNextUpdate();
    }

    /// <summary>
    /// Moves every update whatever the terrain result, and applies no vertical movement. It stops
    /// on the first update whose whole X is below `FirstTeachingX`, then waits 11 updates before
    /// teaching.
    /// </summary>
    private void RunEtecoonMoveLeftToTeachingStart(RoomEnemyPlace place, EtecoonEnemyState state, RoomLevelData level)
    {
        MoveEtecoonHorizontally(place, state, level);
        if (place.Position.X.Whole >= EtecoonRouteDefinitions.FirstTeachingX)
            return;

        state.ActionTimer = UpdateCountdown.For(11);
        state.Action = EtecoonAction.IdleBetweenTeachingJumps;
        StartEtecoonAnimation(place, state, EtecoonSegment.HoppingFacingLeft);
    }

    /// <summary>
    /// Mirror of the left case: it stops once whole X reaches `RunStartX`, inclusive.
    /// </summary>
    private void RunEtecoonMoveRightToTeachingStart(RoomEnemyPlace place, EtecoonEnemyState state, RoomLevelData level)
    {
        MoveEtecoonHorizontally(place, state, level);
        if (place.Position.X.Whole < EtecoonRouteDefinitions.RunStartX)
            return;

        state.ActionTimer = UpdateCountdown.For(11);
        state.Action = EtecoonAction.IdleBetweenTeachingJumps;
        StartEtecoonAnimation(place, state, EtecoonSegment.HoppingFacingLeft);
    }

    /// <summary>
    /// Runs on whatever horizontal velocity the state already holds; this handler does not set one.
    /// At whole X 600 or more it launches with `LongJumpSpeed`.
    /// </summary>
    private void RunEtecoonRightToLongJump(RoomEnemyPlace place, EtecoonEnemyState state, RoomLevelData level)
    {
        MoveEtecoonHorizontally(place, state, level);
        if (place.Position.X.Whole < 600)
            return;

        state.Action = EtecoonAction.LongJump;
        SetEtecoonVerticalVelocity(state, EtecoonMotionDefinitions.LongJumpSpeed);
        StartEtecoonAnimation(place, state, EtecoonSegment.JumpingRight);
    }

    /// <summary>
    /// Both moves run every update and their results are ignored. The switch to running happens on
    /// X alone, once X reaches `LongJumpMidpointX`, so vertical velocity is left as is and the next
    /// phase does not move vertically.
    /// </summary>
    private void RunEtecoonLongJump(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus, RoomLevelData level)
    {
        MoveEtecoonHorizontally(place, state, level);
        MoveEtecoonVertically(place, state, samus, level);
        if (place.Position.X.Whole < EtecoonRouteDefinitions.LongJumpMidpointX)
            return;

        StartEtecoonAnimation(place, state, EtecoonSegment.RunningRight);
        state.Action = EtecoonAction.RunRightAfterLongJump;
    }

    /// <summary>
    /// Horizontal only, until X reaches `LongJumpEndX`. `LongJumpLandingSpeed` then becomes the
    /// vertical velocity for the final drop.
    /// </summary>
    private void RunEtecoonRightAfterLongJump(RoomEnemyPlace place, EtecoonEnemyState state, RoomLevelData level)
    {
        MoveEtecoonHorizontally(place, state, level);
        if (place.Position.X.Whole < EtecoonRouteDefinitions.LongJumpEndX)
            return;

        StartEtecoonAnimation(place, state, EtecoonSegment.JumpingRight);
        state.Action = EtecoonAction.LongJumpLanding;
        SetEtecoonVerticalVelocity(state, EtecoonMotionDefinitions.LongJumpLandingSpeed);
    }

    /// <summary>
    /// The landing sends the Etecoon back into the teaching loop with a fresh 11-update idle.
    /// </summary>
    private void RunEtecoonLongJumpLanding(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus, RoomLevelData level)
    {
        MoveEtecoonHorizontally(place, state, level);
        if (!MoveEtecoonVertically(place, state, samus, level))
            return;

        state.ActionTimer = UpdateCountdown.For(11);
        StartEtecoonAnimation(place, state, EtecoonSegment.HoppingFacingLeft);
        state.Action = EtecoonAction.IdleBetweenTeachingJumps;
    }

    /// <summary>
    /// A hop in place: horizontal movement is never applied here. With negative vertical velocity
    /// the crest is held for 3 clock units, like InitialJump's crest.
    /// </summary>
    private void RunEtecoonTeachingJump(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus, RoomLevelData level)
    {
        PauseEtecoonForEarthquake(place, state);

        if (!MoveEtecoonVertically(place, state, samus, level))
            return;

        // With non-negative velocity it goes to the long-run wait only when the route takes the
        // long run and X is below 832. For example, X 800 on such a route waits for Samus, while X
        // 832 goes back to idling.
        if (!state.Velocity.Y.IsNegative)
        {
            state.ActionTimer = UpdateCountdown.For(11);
            StartEtecoonAnimation(place, state, EtecoonSegment.HoppingFacingLeft);
            state.Action = !EtecoonRouteDefinitions.Routes[state.Route].TakesLongRun
                || place.Position.X.Whole >= 832
                ? EtecoonAction.IdleBetweenTeachingJumps
                : EtecoonAction.WaitForSamusBeforeLongRun;
            return;
        }

        SetEtecoonVerticalVelocity(state, SignedSixteenSixteen.Zero);
        place.AnimationClock.HoldFor(3);
        state.Playback = EtecoonAnimations.LeftHopFromCrest;
    }

    /// <summary>
    /// Every 11 updates the hop counter advances. Values 1 to 3 give teaching jumps; the 4th resets
    /// the counter to 0 and, unless the route repeats lessons, sends the Etecoon running right.
    /// Both branches set hop speed, step the clock and may queue the jump sound.
    /// </summary>
    private void RunEtecoonIdleBetweenTeachingJumps(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus)
    {
        PauseEtecoonForEarthquake(place, state);

        if (!DecrementEtecoonTimerAndTestExpired(state))
            return;

        state.TeachingHops++;
        bool shouldBeTeaching = state.TeachingHops < 4;
        if (!shouldBeTeaching)
            state.TeachingHops = 0;

        if (shouldBeTeaching || EtecoonRouteDefinitions.Routes[state.Route].RepeatsLessons)
        {
            state.Action = EtecoonAction.TeachingJump;
            state.Playback = new AnimationPlayback<EtecoonSegment>(EtecoonAnimations.StartingWith(
                EtecoonSegment.ContinueHoppingFacingLeft), AnimationPlace.StartOfAnimation);
        }
        else
        {
            state.Action = EtecoonAction.RunRightToReturnJump;
            state.Playback = new AnimationPlayback<EtecoonSegment>(
                EtecoonAnimations.StartingWith(EtecoonSegment.RunningRight),
                AnimationPlace.StartOfAnimation);
            SetEtecoonHorizontalVelocity(state, EtecoonMotionDefinitions.RightRunSpeed);
        }

        SetEtecoonVerticalVelocity(state, EtecoonMotionDefinitions.HopSpeed);
        place.AnimationClock.StepOnNextUpdate();
        if (SamusHearsEtecoon(samus))
            _audio.QueueEnemySound(EnemySoundEffectDefinitions.EtecoonJumpSound, SoundRequestPriority.Normal);
    }

    /// <summary>
    /// Entered from TeachingJump with an 11-update timer. Samus must be under 64 pixels vertically
    /// and under 48 horizontally to trigger the long run. That branch sets no vertical speed and
    /// plays no sound; otherwise the Etecoon hops again and returns here while X stays below 832.
    /// </summary>
    private void RunEtecoonWaitForSamusBeforeLongRun(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus)
    {
        PauseEtecoonForEarthquake(place, state);

        if (!DecrementEtecoonTimerAndTestExpired(state))
            return;

        if (EtecoonIsWithinY(place, samus, 64) && EtecoonIsWithinX(
            place, samus, 48))
        {
            state.Playback = new AnimationPlayback<EtecoonSegment>(
                EtecoonAnimations.StartingWith(EtecoonSegment.RunningRight),
                AnimationPlace.StartOfAnimation);
            state.Action = EtecoonAction.RunRightToLongJump;
        }
        else
        {
            SetEtecoonVerticalVelocity(state, EtecoonMotionDefinitions.HopSpeed);
            state.Playback = new AnimationPlayback<EtecoonSegment>(EtecoonAnimations.StartingWith(
                EtecoonSegment.ContinueHoppingFacingLeft), AnimationPlace.StartOfAnimation);
            state.Action = EtecoonAction.TeachingJump;
            if (SamusHearsEtecoon(samus))
                _audio.QueueEnemySound(EnemySoundEffectDefinitions.EtecoonJumpSound, SoundRequestPriority.Normal);
        }

        place.AnimationClock.StepOnNextUpdate();
    }

    /// <summary>
    /// Runs horizontally only. At whole X 600 or more it starts the return jump, still carrying the
    /// HopSpeed that the idle handler set.
    /// </summary>
    private void RunEtecoonRightToReturnJump(RoomEnemyPlace place, EtecoonEnemyState state, RoomLevelData level)
    {
        MoveEtecoonHorizontally(place, state, level);
        if (place.Position.X.Whole < 600)
            return;

        state.Action = EtecoonAction.ReturnJump;
        StartEtecoonAnimation(place, state, EtecoonSegment.JumpingRight);
    }

    /// <summary>
    /// Once a vertical move returns true, the Etecoon joins the wall-running loop, heading left
    /// with hop speed preset for the next wall jump.
    /// </summary>
    private void RunEtecoonReturnJump(RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus, RoomLevelData level)
    {
        MoveEtecoonHorizontally(place, state, level);
        if (!MoveEtecoonVertically(place, state, samus, level))
            return;

        SetEtecoonHorizontalVelocity(state, EtecoonMotionDefinitions.LeftRunSpeed);
        state.Action = EtecoonAction.RunLeftToWall;
        SetEtecoonVerticalVelocity(state, EtecoonMotionDefinitions.HopSpeed);
        StartEtecoonAnimation(place, state, EtecoonSegment.RunningLeft);
    }

    /// <summary>
    /// Arms a 128-update freeze and stretches the animation clock by the same amount, so pose and
    /// motion hold together. Handlers do not run during a freeze, so it is re-armed only after it
    /// ends, on the first handler call that still sees shaking.
    /// </summary>
    private void PauseEtecoonForEarthquake(RoomEnemyPlace place, EtecoonEnemyState state)
    {
        if (!_earthquake.IsShaking)
            return;

        state.QuakePauseFrames = UpdateCountdown.Lasting(128);
        place.AnimationClock.Extend(128);
    }

    /// <summary>
    /// The bool returned here is what callers treat as reaching a wall: the turn in RunLeftToWall
    /// and the wall cling in Airborne.
    /// </summary>
    private bool MoveEtecoonHorizontally(
        RoomEnemyPlace place, EtecoonEnemyState state, RoomLevelData level)
        => _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, state.Velocity.X);

    /// <summary>
    /// The move uses the velocity from before this update's gravity. Gravity is Samus's current
    /// vertical acceleration and is added only while velocity is below `FallingSpeedCap`. The test
    /// comes before the add, so velocity can end up to one acceleration step past the cap.
    /// </summary>
    private bool MoveEtecoonVertically(
        RoomEnemyPlace place, EtecoonEnemyState state, SamusState samus, RoomLevelData level)
    {
        SignedSixteenSixteen displacement = state.Velocity.Y;

        if (state.Velocity.Y < EtecoonTimingDefinitions.FallingSpeedCap)
            state.Velocity = state.Velocity
                .WithY(state.Velocity.Y + samus.Kinematics.YAcceleration.AsDisplacement());

        return _terrain.MoveEnemyVertically(level, place, displacement);
    }

    /// <summary>
    /// Replaces only the vertical component and leaves horizontal speed as it was.
    /// </summary>
    private static void SetEtecoonVerticalVelocity(EtecoonEnemyState state, SignedSixteenSixteen speed)
        => state.Velocity = state.Velocity.WithY(speed);

    /// <summary>
    /// Replaces only the horizontal component and leaves vertical speed as it was.
    /// </summary>
    private static void SetEtecoonHorizontalVelocity(EtecoonEnemyState state, SignedSixteenSixteen speed)
        => state.Velocity = state.Velocity.WithX(speed);

    /// <summary>
    /// Ticks the action timer; callers move on only on updates where `Count` returns true.
    /// </summary>
    private static bool DecrementEtecoonTimerAndTestExpired(EtecoonEnemyState state)
        => state.ActionTimer.Count();

    /// <summary>
    /// Strict, on whole pixels: a gap exactly equal to `distance` counts as out of range.
    /// </summary>
    private static bool EtecoonIsWithinX(RoomEnemyPlace place, SamusState samus, int distance)
        => Math.Abs(place.Position.X.Whole - samus.Position.X.Whole) < distance;

    /// <summary>
    /// Same strict whole-pixel test on the vertical axis.
    /// </summary>
    private static bool EtecoonIsWithinY(RoomEnemyPlace place, SamusState samus, int distance)
        => Math.Abs(place.Position.Y.Whole - samus.Position.Y.Whole) < distance;

    /// <summary>
    /// True only when Samus is to the left and not both at least 32 pixels off vertically (above or
    /// below) and less than 32 horizontally. For example, Samus 20 pixels left and 40 below gives
    /// false, so InitialJump makes the Etecoon look right and run left.
    /// </summary>
    private static bool SamusIsToEtecoonsLeft(RoomEnemyPlace place, SamusState samus)
    {
        int horizontalOffset = samus.Position.X.Whole - place.Position.X.Whole;
        bool tooFarAbove = Math.Abs(samus.Position.Y.Whole - place.Position.Y.Whole)
            >= 32;
        bool tooCloseHorizontally = Math.Abs(horizontalOffset) < 32;
        return horizontalOffset < 0 && !(tooFarAbove && tooCloseHorizontally);
    }

    /// <summary>
    /// Every segment change made this way restarts playback from the start and steps the clock.
    /// Without the step, the new playback could wait out the old frame's remaining time.
    /// </summary>
    private static void StartEtecoonAnimation(
        RoomEnemyPlace place, EtecoonEnemyState state, EtecoonSegment segment)
    {
        state.Playback = new AnimationPlayback<EtecoonSegment>(
            EtecoonAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation);
        place.AnimationClock.StepOnNextUpdate();
    }

    /// <summary>
    /// Passes a getter and setter so the shared helper can read and replace this state's `Playback`
    /// without knowing the Etecoon state type.
    /// </summary>
    internal static void AdvanceEtecoonTypedAnimation(
        RoomEnemyPlace place, EtecoonEnemyState etecoonEnemyState)
    {
        EnemyAnimationPlayback.AdvanceSilently(
            place,
            etecoonEnemyState,
            EtecoonAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback);
    }

    /// <summary>
    /// Entry point for each AI update; it pulls Samus and the level from the frame, so handlers
    /// always see this update's positions.
    /// </summary>
    internal void RunEtecoonMainAi(RoomEnemyPlace place, EtecoonEnemyState etecoonEnemyState, IEnemyAiFrame frame)
        => RunEtecoonMain(place, etecoonEnemyState, frame.Samus, frame.Level);
}
