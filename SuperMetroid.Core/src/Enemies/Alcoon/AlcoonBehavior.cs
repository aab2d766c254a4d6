/*
 * Drives the Alcoon enemy as a state machine keyed by AlcoonAction, with AlcoonEnemyState shared
 * between two entry points. RunAlcoonMainAi dispatches each AI frame through
 * RunAlcoonMainForAlcoonAction, while AdvanceAlcoonTypedAnimation turns animation cues into
 * fireball launches, walk starts, walk-cycle counting and strides. InitializeAlcoon simulates the
 * emerge jump once at load to learn the landing Y, and that value later gates activation by
 * Samus's height. The cycle runs from waiting, through the emerging rise and fall, to walking and
 * firing, then a hiding jump back to the spawn point; fireballs then fly on their own through
 * FlyAlcoonFireball.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Enemies.Alcoon;

internal sealed partial class AlcoonBehavior : IEnemySpecies, IEnemyLoadedFactory<EnemySpawnSettings>
{
    /// <summary>
    /// Cap on the combined step count of both loops in InitializeAlcoon; going past it means no
    /// floor was found under the spawn point.
    /// </summary>
    private const int AlcoonJumpSimulationLimit = 4096;

    /// <summary>
    /// Used only for its random source, which picks how many walk cycles pass between volleys.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly EnemyTerrain _terrain;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;

    /// <summary>
    /// Wraps a fresh AlcoonEntity for this place as a running occupant; the entity holds this
    /// behavior so it can call back into the AI and animation methods.
    /// </summary>
    public EnemyOccupant CreateLoaded(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings) =>
        EnemyOccupant.Running<AlcoonEntity>(new AlcoonEntity(this, occupant, place, common, surroundings));

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Alcoon];

    internal AlcoonBehavior(EnemyRoomBinding room, EnemyTerrain terrain, EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio)
    {
        _audio = audio;
        _room = room;
        _terrain = terrain;
        _projectiles = projectiles;
    }

    /// <summary>
    /// Built lazily on first use and reused afterwards. It maps each signal cue to a handler whose
    /// non-null result redirects the animation and whose null result lets it continue.
    /// </summary>
    private IdentityTable<AlcoonCueKind,
        Func<RoomEnemyPlace, AlcoonEnemyState, RoomLevelData, AnimationContinuation<AlcoonSegment>?>>
        AlcoonSignals => field ??= new(
        new Dictionary<AlcoonCueKind,
            Func<RoomEnemyPlace, AlcoonEnemyState, RoomLevelData, AnimationContinuation<AlcoonSegment>?>>
        {
            [AlcoonCueKind.StartWalking] = (_, state, _) => StartAlcoonWalking(state),
            [AlcoonCueKind.CompleteWalkCycle] = (place, state, level) =>
            {
                // Each completed walk cycle counts down the volley timer before taking the stride,
                // so RunEmergedAlcoon can see the countdown end on a later frame.
                state.WalkCyclesBeforeVolley.Step();
                return MoveAlcoonHorizontally(place, state, level);
            },
            [AlcoonCueKind.Move] = MoveAlcoonHorizontally
        });

    /// <summary>
    /// Called once at load. It simulates the emerge jump from the spawn point to record LandingY,
    /// then puts the Alcoon back at its spawn Y so it starts hidden.
    /// </summary>
    internal AlcoonEnemyState InitializeAlcoon(RoomEnemyPlace place, RoomLevelData level)
    {
        var state = new AlcoonEnemyState(AlcoonAction.WaitingForSamus)
        {
            WalkCyclesBeforeVolley = UpdateCountdown.Ended(),
            SpawnPosition = place.Position.Whole
        };
        // Turns animation processing on so cues from the playback can reach ApplyAlcoonCue.
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        state.Playback = new AnimationPlayback<AlcoonSegment>(
            AlcoonAnimations.StartingWith(AlcoonSegment.WalkingLeft),
            AnimationPlace.StartOfAnimation);
        // This leaves WalkingDirection Undecided after initialization, so strides stay zero until
        // activation picks a side.
        SetupAlcoonJumpMovement(state);
        // The rise ignores terrain, like RunAlcoonEmergingRise, so it stops only once gravity
        // turns the velocity non-negative.
        var iterations = 0;
        do
        {
            AddAlcoonYVelocity(place, state);
            AccelerateAlcoonY(state);
            GuardAlcoonJumpSimulation(++iterations, place);
        } while (state.VerticalVelocity.IsNegative);

        // The fall uses terrain collision, mirroring RunAlcoonEmergingFall, and ends on the first
        // move that reports a landing.
        while (true)
        {
            var velocity = state.VerticalVelocity;
            if (_terrain.MoveEnemyVertically(level, place, velocity))
            {
                break;
            }

            AccelerateAlcoonY(state);
            GuardAlcoonJumpSimulation(++iterations, place);
        }

        // WaitForAlcoonActivation compares Samus's Y against this landing height, not against the
        // spawn height.
        state.LandingY = place.Position.Y.Whole;
        // Only Y is restored; the jump simulation never changes X.
        place.Position = place.Position.WithWholeY(state.SpawnPosition.Y);
        return state;
    }

    private IdentityTable<AlcoonAction,
        Action<RoomEnemyPlace, AlcoonEnemyState, SamusState, RoomLevelData>>
        RunAlcoonMainForAlcoonAction => field ??= new(
            new Dictionary<AlcoonAction,
                Action<RoomEnemyPlace, AlcoonEnemyState, SamusState, RoomLevelData>>
            {
                [AlcoonAction.WaitingForSamus] = (place, state, samus, _) =>
                    WaitForAlcoonActivation(place, state, samus),
                [AlcoonAction.EmergingRising] =
                    (place, state, _, _) => RunAlcoonEmergingRise(place, state),
                [AlcoonAction.EmergingFalling] =
                    (place, state, samus, level) => RunAlcoonEmergingFall(place, state, samus, level),
                [AlcoonAction.WalkingAndFiring] =
                    (place, state, samus, level) => RunEmergedAlcoon(place, state, samus, level),
                [AlcoonAction.WaitingForFireAnimation] = (_, _, _, _) =>
                {
                },
                [AlcoonAction.HidingRising] =
                    (place, state, _, _) => RunAlcoonHidingRise(place, state),
                [AlcoonAction.HidingFalling] =
                    (place, state, _, _) => RunAlcoonHidingFall(place, state)
            });

    /// <summary>
    /// Each AI frame runs the handler for the current action. The WaitingForFireAnimation handler
    /// does nothing, because that state is left through the StartWalking animation cue.
    /// </summary>
    private void RunAlcoonMain(RoomEnemyPlace place, AlcoonEnemyState state, SamusState samus, RoomLevelData level) =>
        RunAlcoonMainForAlcoonAction[state.Action](place, state, samus, level);

    private void WaitForAlcoonActivation(RoomEnemyPlace place, AlcoonEnemyState state, SamusState samus)
    {
        // Both tests are strict: Samus must be less than EmergeYDistance from the landing height
        // and less than 80 horizontally.
        var verticalDistance = Math.Abs(state.LandingY - samus.Position.Y.Whole);
        if (verticalDistance >= AlcoonMotionDefinitions.EmergeYDistance)
        {
            return;
        }

        // Positive means Samus is to the right. For example, Samus at X 200 and the Alcoon at X
        // 150 gives 50, which is within range, so it emerges facing right.
        var horizontalDistance = samus.Position.X.Whole - place.Position.X.Whole;
        if (Math.Abs(horizontalDistance) >= 80)
        {
            return;
        }

        SetupAlcoonJumpMovement(state);
        // A distance of exactly zero falls to the right-facing branch.
        if (horizontalDistance < 0)
        {
            state.WalkingDirection = AlcoonWalk.Left;
            StartAlcoonAnimation(place, state, AlcoonSegment.AirborneLeftLookingUp);
        }
        else
        {
            state.WalkingDirection = AlcoonWalk.Right;
            StartAlcoonAnimation(place, state, AlcoonSegment.AirborneRightLookingUp);
        }

        state.Action = AlcoonAction.EmergingRising;
        _audio.QueueEnemySound(
            EnemySoundEffectDefinitions.AlcoonEmergeSound,
            SoundRequestPriority.Normal);
    }

    /// <summary>
    /// The rise applies velocity without terrain checks. Once gravity brings the velocity to zero
    /// or above, the Alcoon switches to the falling state and looks forward.
    /// </summary>
    private static void RunAlcoonEmergingRise(RoomEnemyPlace place, AlcoonEnemyState state)
    {
        AddAlcoonYVelocity(place, state);
        AccelerateAlcoonY(state);
        if (state.VerticalVelocity.IsNegative)
        {
            return;
        }

        state.Action = AlcoonAction.EmergingFalling;
        StartAlcoonAnimation(place, state, FacesLeft(state) ? AlcoonSegment.AirborneLeftLookingForward : AlcoonSegment.AirborneRightLookingForward);
    }

    /// <summary>
    /// The fall keeps accelerating until the terrain move reports contact. On that frame the Alcoon
    /// turns toward Samus and starts walking.
    /// </summary>
    private void RunAlcoonEmergingFall(RoomEnemyPlace place, AlcoonEnemyState state, SamusState samus,
        RoomLevelData level)
    {
        var velocity = state.VerticalVelocity;
        if (!_terrain.MoveEnemyVertically(level, place, velocity))
        {
            AccelerateAlcoonY(state);
            return;
        }

        // Equal X counts as Samus being to the right.
        if (samus.Position.X.Whole < place.Position.X.Whole)
        {
            state.WalkingDirection = AlcoonWalk.Left;
            StartAlcoonAnimation(place, state, AlcoonSegment.WalkingLeft);
        }
        else
        {
            state.WalkingDirection = AlcoonWalk.Right;
            StartAlcoonAnimation(place, state, AlcoonSegment.WalkingRight);
        }

        state.Action = AlcoonAction.WalkingAndFiring;
        // A count of one means the first completed walk cycle ends the countdown, so the first
        // volley can come early.
        state.WalkCyclesBeforeVolley = UpdateCountdown.Lasting(1);
    }

    /// <summary>
    /// Runs every frame while walking. It checks for straying too far first, then checks whether a
    /// volley is due.
    /// </summary>
    private void RunEmergedAlcoon(RoomEnemyPlace place, AlcoonEnemyState state, SamusState samus, RoomLevelData level)
    {
        // Presses the body against the floor each frame so it follows the ground while strides
        // move it sideways.
        _terrain.MoveEnemyVertically(level, place, AlcoonMotionDefinitions.FloorPress);
        // For example, spawning at X 100 and walking to X 212 gives 112, which starts the hiding
        // jump.
        if (Math.Abs(state.SpawnPosition.X - place.Position.X.Whole) >= 112)
        {
            state.Action = AlcoonAction.HidingRising;
            state.VerticalVelocity = AlcoonMotionDefinitions.HideJumpVelocity;
            StartAlcoonAnimation(place, state, FacesLeft(state) ? AlcoonSegment.AirborneLeftLookingForward : AlcoonSegment.AirborneRightLookingForward);
            return;
        }

        // Firing waits for the walk-cycle countdown to end; CompleteWalkCycle cues advance it.
        if (state.WalkCyclesBeforeVolley.IsRunning)
        {
            return;
        }

        // The Alcoon fires only when Samus is on the side it faces; otherwise it keeps walking and
        // checks again next frame.
        var samusIsLeft = samus.Position.X.Whole < place.Position.X.Whole;
        var alcoonFacesLeft = FacesLeft(state);
        if (samusIsLeft != alcoonFacesLeft)
        {
            return;
        }

        StartAlcoonAnimation(place, state,
            alcoonFacesLeft
                ? AlcoonSegment.FireLeft
                : AlcoonSegment.FireRight);
        // WaitingForFireAnimation has an empty AI handler; the fire cue launches the fireball and
        // StartWalking resumes walking.
        state.Action = AlcoonAction.WaitingForFireAnimation;
    }

    /// <summary>
    /// Like the emerging rise, this ignores terrain and changes state once the velocity is no
    /// longer negative.
    /// </summary>
    private static void RunAlcoonHidingRise(RoomEnemyPlace place, AlcoonEnemyState state)
    {
        AddAlcoonYVelocity(place, state);
        AccelerateAlcoonY(state);
        if (!state.VerticalVelocity.IsNegative)
        {
            state.Action = AlcoonAction.HidingFalling;
        }
    }

    /// <summary>
    /// The drop ignores terrain and continues while the body is still above its spawn Y. Once it
    /// reaches or passes that Y, it snaps to the exact spawn position and waits for Samus again.
    /// </summary>
    private static void RunAlcoonHidingFall(RoomEnemyPlace place, AlcoonEnemyState state)
    {
        AddAlcoonYVelocity(place, state);
        if (place.Position.Y.Whole < state.SpawnPosition.Y)
        {
            AccelerateAlcoonY(state);
            return;
        }

        place.Position = place.Position.WithWhole(state.SpawnPosition);
        state.Action = AlcoonAction.WaitingForSamus;
    }

    /// <summary>
    /// Shared by initialization and activation; activation overwrites the Undecided direction right
    /// away.
    /// </summary>
    private static void SetupAlcoonJumpMovement(AlcoonEnemyState state)
    {
        state.WalkingDirection = AlcoonWalk.Undecided;
        state.VerticalVelocity = AlcoonMotionDefinitions.EmergeJumpVelocity;
    }

    private static void AccelerateAlcoonY(AlcoonEnemyState state) =>
        state.VerticalVelocity += AlcoonMotionDefinitions.Gravity;

    private static void AddAlcoonYVelocity(RoomEnemyPlace place, AlcoonEnemyState state) =>
        place.Position = place.Position.AdvanceY(state.VerticalVelocity);

    /// <summary>
    /// Throws InvalidDataException naming the place ordinal once the combined loop count passes the
    /// limit, so a spawn with no floor below it cannot loop forever.
    /// </summary>
    private static void GuardAlcoonJumpSimulation(int iterations, RoomEnemyPlace place)
    {
        if (iterations > AlcoonJumpSimulationLimit)
        {
            throw new System.IO.InvalidDataException(
                $"Alcoon place {place.Ordinal} did not find a landing floor within {AlcoonJumpSimulationLimit} initialization steps.");
        }
    }

    /// <summary>
    /// Restarts playback at the start of the given segment and asks the place's animation clock to
    /// step on the next update.
    /// </summary>
    private static void StartAlcoonAnimation(RoomEnemyPlace place, AlcoonEnemyState state, AlcoonSegment segment)
    {
        state.Playback = new(
            AlcoonAnimations.StartingWith(segment),
            AnimationPlace.StartOfAnimation);
        place.AnimationClock.StepOnNextUpdate();
    }

    /// <summary>
    /// Handles the StartWalking cue that ends the fire animation. It picks a random number of walk
    /// cycles until the next volley and resumes walking in the facing direction.
    /// </summary>
    private AnimationContinuation<AlcoonSegment> StartAlcoonWalking(AlcoonEnemyState state)
    {
        state.Action = AlcoonAction.WalkingAndFiring;
        state.WalkCyclesBeforeVolley = UpdateCountdown.For(AlcoonWalkDefinitions.WalkCycles.Choose(_room.Random.Read()));
        return FacesLeft(state)
            ? AlcoonAnimations.WalkingLeftFromFirstStride
            : AlcoonAnimations.WalkingRightFromFirstStride;
    }

    /// <summary>
    /// Signed stride per walk direction; Left is negative and Undecided moves nowhere.
    /// </summary>
    private static IdentityTable<AlcoonWalk, SignedSixteenSixteen> StrideToward => field ??= new(
        new Dictionary<AlcoonWalk, SignedSixteenSixteen>
        {
            [AlcoonWalk.Left] = -AlcoonWalkDefinitions.StrideDistance,
            [AlcoonWalk.Right] = AlcoonWalkDefinitions.StrideDistance,
            [AlcoonWalk.Undecided] = SignedSixteenSixteen.Zero
        });

    private static IdentityTable<AlcoonWalk, AlcoonWalk> TurnedRound => field ??= new(
        new Dictionary<AlcoonWalk, AlcoonWalk>
        {
            [AlcoonWalk.Left] = AlcoonWalk.Right,
            [AlcoonWalk.Right] = AlcoonWalk.Left,
            [AlcoonWalk.Undecided] = AlcoonWalk.Undecided
        });

    /// <summary>
    /// Handles the Move and CompleteWalkCycle cues. A false result from the terrain move keeps the
    /// stride, snaps Y onto a non-square slope and lets the animation continue. A true result turns
    /// the Alcoon around and restarts the walk animation facing the new way.
    /// </summary>
    private AnimationContinuation<AlcoonSegment>? MoveAlcoonHorizontally(RoomEnemyPlace place, AlcoonEnemyState state,
        RoomLevelData level)
    {
        var stride = StrideToward[state.WalkingDirection];
        if (!_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, stride))
        {
            EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, place);
            return null;
        }

        // Computed before the turn, so it already describes the direction after turning.
        var alcoonFacesLeft = !FacesLeft(state);
        state.WalkingDirection = TurnedRound[state.WalkingDirection];
        return alcoonFacesLeft
            ? AlcoonAnimations.WalkingLeftFromFirstStride
            : AlcoonAnimations.WalkingRightFromFirstStride;
    }

    private static bool FacesLeft(AlcoonEnemyState state) => state.WalkingDirection == AlcoonWalk.Left;

    internal void RunAlcoonMainAi(RoomEnemyPlace place, AlcoonEnemyState alcoonEnemyState,
        IEnemyAiFrame frame) =>
        RunAlcoonMain(place, alcoonEnemyState, frame.Samus, frame.Level);

    internal void AdvanceAlcoonTypedAnimation(RoomEnemyOccupant occupant, RoomEnemyPlace place,
        AlcoonEnemyState alcoonEnemyState, EnemyAnimationCueContext context) =>
        EnemyAnimationPlayback.Advance(place, alcoonEnemyState, AlcoonAnimations.Segments,
            state => state.Playback, static (state, playback) => state.Playback = playback,
            (state, cue) => ApplyAlcoonCue(occupant, place, state, context.Level, cue));

    /// <summary>
    /// Static, so each case reaches the instance through context.Owner. The fire case returns null
    /// so the fire animation plays on after launching.
    /// </summary>
    private static AlcoonCueCases<ApplyAlcoonCueContext, AnimationContinuation<AlcoonSegment>?>
        ApplyAlcoonCueCases { get; } = new(
            (fire, context) =>
            {
                context.Owner.SpawnAlcoonFireball(context.Occupant, context.Place, context.State, fire.Launch);
                context.Owner._audio.QueueEnemySound(
                    EnemySoundEffectDefinitions.AlcoonFireSound,
                    SoundRequestPriority.Normal);
                return null;
            },
            (signal, context) => context.Owner.AlcoonSignals[signal.Kind](
                context.Place, context.State, context.Level));

    /// <summary>
    /// Bundles what the static cue cases need, including the owning behavior, so a single context
    /// value can be passed through Match.
    /// </summary>
    private readonly record struct ApplyAlcoonCueContext(
        RoomEnemyOccupant Occupant,
        RoomEnemyPlace Place,
        AlcoonEnemyState State,
        RoomLevelData Level,
        AlcoonBehavior Owner);

    private AnimationContinuation<AlcoonSegment>? ApplyAlcoonCue(RoomEnemyOccupant occupant, RoomEnemyPlace place,
        AlcoonEnemyState state, RoomLevelData level, AlcoonCue cue) =>
        cue.Match(ApplyAlcoonCueCases, new ApplyAlcoonCueContext(
            occupant, place, state, level, this));

    /// <summary>
    /// Shared by every Alcoon fireball; each step is handled by FlyAlcoonFireball.
    /// </summary>
    internal static readonly EnemyProjectileBehavior Fireball =
        new SingleMotionProjectileBehavior(
            static context => FlyAlcoonFireball(context.Projectile, context.Level),
            SingleMotion.Moving);

    /// <summary>
    /// Called from the fire cue. The launch carries the Y velocity, and the facing direction
    /// decides the muzzle side and the X direction.
    /// </summary>
    internal void SpawnAlcoonFireball(RoomEnemyOccupant occupant, RoomEnemyPlace alcoon,
        AlcoonEnemyState state, AlcoonFireballLaunch launch)
    {
        var fireball = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.AlcoonFireball,
            Fireball,
            SpriteGraphics.SpawnedBy(occupant, alcoon.Shading),
            new AlcoonFireballAnimation(AlcoonFireballSegment.Spinning));
        // No fireball is spawned when allocation returns null; no sound is skipped, because the
        // caller queues it anyway.
        if (fireball is null)
        {
            return;
        }

        var facesLeft = FacesLeft(state);
        var muzzle = AlcoonFireballLaunchDefinitions.MuzzleFacingRight;
        // The muzzle offset is defined for facing right and mirrored in X when facing left.
        fireball.Position = FixedPosition<RoomPixels>.FromWhole(alcoon.Position.Whole + (facesLeft
            ? muzzle.MirroredX()
            : muzzle));
        fireball.Velocity = fireball.Velocity
            .WithX(TowardDirection.Toward(AlcoonFireballLaunchDefinitions.LaunchSpeed,
                facesLeft ? HorizontalDirection.Left : HorizontalDirection.Right))
            .WithY(launch.YVelocity);
    }

    /// <summary>
    /// Moves the fireball vertically, then horizontally, and deletes it when either move returns
    /// true. When the vertical move returns true, the horizontal move is skipped.
    /// </summary>
    internal static void FlyAlcoonFireball(EnemyProjectile projectile, RoomLevelData level)
    {
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical)
            || EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal))
        {
            projectile.Delete();
            return;
        }

        // Decelerates the X speed toward zero but never lets it fall below TerminalSpeed in
        // magnitude. For example, with a speed of -3 and a deceleration of 0.5 it becomes -2.5,
        // and once it would reach -TerminalSpeed or get closer to zero it is held at
        // -TerminalSpeed.
        var xSpeed = projectile.Velocity.X;
        if (xSpeed.IsNegative)
        {
            xSpeed += AlcoonFireballLaunchDefinitions.Deceleration;
            if (xSpeed >= -AlcoonFireballLaunchDefinitions.TerminalSpeed)
            {
                xSpeed = -AlcoonFireballLaunchDefinitions.TerminalSpeed;
            }
        }
        else
        {
            xSpeed -= AlcoonFireballLaunchDefinitions.Deceleration;
            // A zero X speed takes this branch, so it is set to +TerminalSpeed.
            if (xSpeed < AlcoonFireballLaunchDefinitions.TerminalSpeed)
            {
                xSpeed = AlcoonFireballLaunchDefinitions.TerminalSpeed;
            }
        }

        projectile.Velocity = projectile.Velocity.WithX(xSpeed);
    }
}
