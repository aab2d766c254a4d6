/*
 * Drives the hoppers with a state machine: each hopper picks a hop size, turns toward Samus, jumps
 * away from its surface, falls back, lands and waits. A separate animation step feeds cues back
 * into that state. OfferCreations registers the five definitions so that the registrar builds each
 * hopper through CreateHopper. Each RunHoppersMainAi call runs exactly one action handler, looked
 * up by HopperAction, so a change of Action takes effect on the next call. Jump height follows a
 * quadratic speed curve place that shrinks while rising and grows while returning.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Hoppers;

/// <summary>
/// State-driven behavior shared by the five hopper species.
/// All five definitions share the same action states; per-kind distinctions (animation frame
/// tables) are data read at run time.
/// </summary>
internal sealed partial class HoppersBehavior : IEnemySpecies, IEnemyEntityFactory
{
    /// <summary>
    /// Room services; the room's Random is reseeded at initialization and drawn from for each hop
    /// size choice.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly EnemyTerrain _terrain;
    private readonly EnemyAudioQueue _audio;

    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar, nameof(registrar)).Spawns<HopperSpawnSettings>(Definitions, CreateHopper);
    }

    private EnemyOccupant CreateHopper(RoomEnemyOccupant occupant, HopperSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        // Species-specific animation data comes from HopperKindDefinitions.Kinds, indexed by the
        // occupant's definition id.
        return EnemyOccupant.Running(new HoppersEntity(this, occupant, place, common, settings, HopperKindDefinitions.Kinds[occupant.DefinitionId]));
    }

    [field: NonSerialized]
    internal IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
    [
        EnemyDefinitionId.Sidehopper,
        EnemyDefinitionId.SidehopperLarge,
        EnemyDefinitionId.SidehopperTourian,
        EnemyDefinitionId.DessgeegaLarge,
        EnemyDefinitionId.Dessgeega,
    ];

    internal HoppersBehavior(EnemyRoomBinding room, EnemyTerrain terrain, EnemyAudioQueue audio)
    {
        _audio = audio;
        _room = room;
        _terrain = terrain;
    }

    internal HopperEnemyState InitializeHopper(RoomEnemyPlace place, HopperSpawnSettings hopperSpawnSettings, HopperKind kind)
    {
        // Reseeds the shared room generator with the hopper placement seed and draws one value
        // without using it, so the hop size draws that follow continue from that reseeded
        // sequence.
        _room.Random.Reseed(SpeciesRandomReseed.HopperPlacement);
        _room.Random.Generate();

        // A new hopper starts at ChooseHopSize in the landed pose, so its first hop begins on the
        // first main AI call without waiting for a ReadyToHop cue.
        HopperEnemyState hopperEnemyState = new(HopperAction.ChooseHopSize)
        {
            Kind = kind,
        };

        SetHopperAnimation(place, hopperEnemyState, ReadHopperAnimation(hopperSpawnSettings, hopperEnemyState, HopperPhase.Landed));
        return hopperEnemyState;
    }

    private IdentityTable<HopperAction, Action<HopperSpawnSettings, RoomEnemyPlace, SamusState, RoomLevelData, HopperEnemyState>> RunHopperMainForHopperAction => field ??= new IdentityTable<HopperAction, Action<HopperSpawnSettings, RoomEnemyPlace, SamusState, RoomLevelData, HopperEnemyState>>(
        new Dictionary<HopperAction, Action<HopperSpawnSettings, RoomEnemyPlace, SamusState, RoomLevelData, HopperEnemyState>>
        {
            [HopperAction.ChooseHopSize] = (_, place, samus, level, state) =>
            {
                // A single random draw decides the hop; HopsBig.IsTakenBy decides which drawn
                // values mean a big hop.
                state.HopSize = HopperDecisions.HopsBig.IsTakenBy(_room.Random.Generate()) ? HopperHopSize.Big : HopperHopSize.Small;
                state.Action = HopperAction.PrepareHop;
            },
            [HopperAction.PrepareHop] = (_, place, samus, level, state) => PrepareHopperHop(state),
            [HopperAction.ChooseDirection] = (_, place, samus, level, state) => ChooseHopperDirection(place, state, samus),
            [HopperAction.StartHop] = (settings, place, samus, level, state) =>
            {
                StartHopperJump(settings, place, state);
            },
            [HopperAction.Landed] = (settings, place, samus, level, state) => LandHopper(settings, place, state),
            [HopperAction.HoppingAway] = (settings, place, samus, level, state) => RunHopperHopAway(settings, place, state, level),
            [HopperAction.Returning] = (settings, place, samus, level, state) => RunHopperReturn(settings, place, state, level),
            [HopperAction.WaitToHop] = (_, place, samus, level, state) =>
            {
                // ReadyToHop is set by the ReadyToHop animation cue; clearing it here makes each
                // landing wait for a fresh cue.
                if (state.ReadyToHop)
                {
                    state.ReadyToHop = false;
                    state.Action = HopperAction.ChooseHopSize;
                }
            },
        });

    private void RunHopperMain(HopperSpawnSettings hopperSpawnSettings, RoomEnemyPlace place, HopperEnemyState state, SamusState samus, RoomLevelData level)
    {
        // Runs one handler per call; a handler that changes Action leaves the next step for the
        // following call.
        RunHopperMainForHopperAction[state.Action](hopperSpawnSettings, place, samus, level, state);
    }

    private static void PrepareHopperHop(HopperEnemyState state)
    {
        QuadraticCurveClimb hopClimb = state.HopSize == HopperHopSize.Big
            ? HopperHopDefinitions.BigHop
            : HopperHopDefinitions.SmallHop;
        // Big and small hops differ in the starting place and the per-pass step of the climb
        // curve.
        state.YSpeedCurvePlaceStep = hopClimb.StepPerPass;
        state.YSpeedCurvePlace = hopClimb.StartPlace;
        state.Action = HopperAction.ChooseDirection;
    }

    private static void ChooseHopperDirection(RoomEnemyPlace place, HopperEnemyState state, SamusState samus)
    {
        // Faces toward Samus by whole-pixel X; when both are on the same pixel column the hopper
        // heads right.
        state.Heading = samus.Position.X.Whole < place.Position.X.Whole
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;
        state.Action = HopperAction.StartHop;
    }

    internal static void StartHopperJump(HopperSpawnSettings hopperSpawnSettings, RoomEnemyPlace place, HopperEnemyState state)
    {
        SetHopperAnimation(place, state, ReadHopperAnimation(hopperSpawnSettings, state, HopperPhase.Jumping));
        state.Action = HopperAction.HoppingAway;
    }

    internal static void LandHopper(HopperSpawnSettings hopperSpawnSettings, RoomEnemyPlace place, HopperEnemyState state)
    {
        SetHopperAnimation(place, state, ReadHopperAnimation(hopperSpawnSettings, state, HopperPhase.Landed));
        state.Action = HopperAction.WaitToHop;
    }

    private void RunHopperHopAway(HopperSpawnSettings hopperSpawnSettings, RoomEnemyPlace place, HopperEnemyState state, RoomLevelData level)
    {
        // Rising moves away from the surface the hopper stands on, at the speed for the current
        // curve place.
        VerticalDirection awayFrom = HopperSurfaces.AwayFrom(SurfaceOf(hopperSpawnSettings));
        // If the vertical move reports a collision, the hop is cut short: the heading flips and
        // the hopper starts returning from whatever curve place it had reached.
        if (_terrain.MoveEnemyVertically(level, place, state.YSpeedCurvePlace.Speed.Toward(awayFrom)))
        {
            state.Heading = state.Heading.Reversed();
            state.Action = HopperAction.Returning;
            return;
        }

        // A horizontal collision already flips the heading inside MoveHopperHorizontally, so only
        // the action changes here.
        if (MoveHopperHorizontally(place, state, level))
        {
            state.Action = HopperAction.Returning;
            return;
        }

        // Each pass steps the place back by the hop's step. With a step of 2 starting at place 6,
        // the speeds for places 6, 4, 2 and 0 are used. At 0 the subtraction gives -2, so the
        // place resets to Start and the return begins.
        QuadraticSpeedCurvePlace hopPlace = state.YSpeedCurvePlace - state.YSpeedCurvePlaceStep;
        if (hopPlace.IsNegative)
        {
            state.YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
            state.Action = HopperAction.Returning;
            return;
        }

        state.YSpeedCurvePlace = hopPlace;
    }

    private void RunHopperReturn(HopperSpawnSettings hopperSpawnSettings, RoomEnemyPlace place, HopperEnemyState state, RoomLevelData level)
    {
        // Returning moves back toward the surface the hopper stands on.
        VerticalDirection awayFrom = HopperSurfaces.AwayFrom(SurfaceOf(hopperSpawnSettings)).Reversed();
        // Touching terrain on the way back ends the hop; Landed then switches to the landed
        // animation and waits.
        if (_terrain.MoveEnemyVertically(level, place, state.YSpeedCurvePlace.Speed.Toward(awayFrom)))
        {
            state.Action = HopperAction.Landed;
            return;
        }

        // The horizontal result is not used here; any heading flip still takes effect, and the
        // return goes on until vertical contact.
        MoveHopperHorizontally(place, state, level);
        // The place grows by the same step each pass but is capped at FastestReturnPlace, which
        // limits how far along the curve the fall can go.
        state.YSpeedCurvePlace = QuadraticSpeedCurvePlace.Min(
            state.YSpeedCurvePlace + state.YSpeedCurvePlaceStep,
            HopperHopDefinitions.FastestReturnPlace);
    }

    private bool MoveHopperHorizontally(RoomEnemyPlace place, HopperEnemyState state, RoomLevelData level)
    {
        // XVelocity is read as whole pixels and converted with FromWholePixels for the terrain
        // call.
        SignedSixteenSixteen headingVelocity = SignedSixteenSixteen.FromWholePixels(state.XVelocity);
        // A true result reverses the heading and is passed on to the caller; a false one leaves
        // the heading as is.
        if (!_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, headingVelocity))
        {
            return false;
        }
        state.Heading = state.Heading.Reversed();
        return true;
    }

    private static HopperSurface SurfaceOf(HopperSpawnSettings hopperSpawnSettings)
    {
        return hopperSpawnSettings.Surface;
    }

    private static HopperSegment ReadHopperAnimation(HopperSpawnSettings hopperSpawnSettings, HopperEnemyState state, HopperPhase phase)
    {
        // Animation choice depends on the kind, the spawn surface and the phase, so the kinds
        // differ in data rather than in code paths.
        return HopperAnimationChoices.Animation(state.Kind, SurfaceOf(hopperSpawnSettings), phase);
    }

    private static void SetHopperAnimation(RoomEnemyPlace place, HopperEnemyState state, HopperSegment segment)
    {
        // Replaces any playback in progress with a fresh one starting at the chosen segment.
        state.Playback = EnemyAnimationPlayback.Start(place, HopperAnimations.StartingWith(segment));
    }

    internal void RunHoppersMainAi(HopperSpawnSettings hopperSpawnSettings, RoomEnemyPlace place, HopperEnemyState hopperEnemyState, IEnemyAiFrame frame)
    {
        RunHopperMain(hopperSpawnSettings, place, hopperEnemyState, frame.Samus, frame.Level);
    }

    internal void AdvanceHoppersTypedAnimation(RoomEnemyPlace place, HopperEnemyState state)
    {
        // Playback advances only when the place's animation clock expires; other calls leave it
        // untouched.
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        // Playback is copied to a local because Play takes it by ref, then written back so that
        // the advanced position is kept.
        AnimationPlayback<HopperSegment> playback = state.Playback;
        EnemyAnimationPlayback.Play<HopperSegment, HopperCue>(place, HopperAnimations.Segments, ref playback, cue =>
        {
            // Cues raised by the played segments are applied immediately, during playback.
            ApplyHopperCue(place, state, cue);
            return null;
        });
        state.Playback = playback;
    }

    private void ApplyHopperCue(RoomEnemyPlace place, HopperEnemyState state, HopperCue cue)
    {
        // The context record bundles the place, the state and this instance so that the static
        // reactions can reach the instance's audio queue.
        cue.React(ApplyHopperCueReactions, new ApplyHopperCueContext(place, state, this));
    }

    private readonly record struct ApplyHopperCueContext(RoomEnemyPlace Place, HopperEnemyState State, HoppersBehavior Owner);

    /// <summary>
    /// The two off-screen kinds add or remove the OffScreen processing flag on the place, and
    /// ReadyToHop sets the flag that the WaitToHop handler consumes.
    /// </summary>
    private static IdentityTable<HopperCueKind, Action<RoomEnemyPlace, HopperEnemyState>> ApplyHopperCueForHopperCueKind => field ??= new IdentityTable<HopperCueKind, Action<RoomEnemyPlace, HopperEnemyState>>(
        new Dictionary<HopperCueKind, Action<RoomEnemyPlace, HopperEnemyState>>
        {
            [HopperCueKind.ProcessOffScreen] = static (place, _) => place.Processing = place.Processing.With(EnemyProcessing.OffScreen),
            [HopperCueKind.StopProcessingOffScreen] = static (place, _) => place.Processing = place.Processing.Without(EnemyProcessing.OffScreen),
            [HopperCueKind.ReadyToHop] = static (_, state) => state.ReadyToHop = true,
        });

    /// <summary>
    /// Sound cues are queued at normal priority through the owning behavior's audio queue; signal
    /// cues are dispatched by kind through the table above.
    /// </summary>
    private static HopperCueReactions<ApplyHopperCueContext> ApplyHopperCueReactions { get; } = new(
        (sound, context) => context.Owner._audio.QueueEnemySound(sound.Sound, SoundRequestPriority.Normal),
        (signal, context) => ApplyHopperCueForHopperCueKind[signal.Kind](context.Place, context.State));
}
