/*
 * Drives the Norfair Rio (Geruta) and its flame follower. The parent runs a per-frame state
 * machine: it waits on its perch, swoops toward Samus, and climbs back. Its animation cues set the
 * follower's flame kind and offset, and raise a Finish flag that the state machine consumes. Each
 * follower copies its parent's freeze, visibility and position every frame. Creating a parent
 * offers a spawn hook for the next Geruta, so a follower can only be built right after the parent
 * it trails.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Rios;

/// <summary>
/// Norfair Rio.
/// </summary>
internal sealed partial class GerutaBehavior(EnemyRoomBinding room, EnemyTerrain terrain, EnemyPlaces places,
    EnemyAudioQueue audio, EnemyPartOffers partOffers) : IEnemySpecies, IEnemySpawnFactory<EnemyFollowerSpawnSettings>
{
    /// <summary>
    /// Services captured from the primary constructor; the state machine uses terrain and audio,
    /// and the follower uses the room's random generator.
    /// </summary>
    private readonly EnemyPartOffers _partOffers = partOffers;
    private readonly EnemyAudioQueue _audio = audio;
    private readonly EnemyRoomBinding _room = room;
    private readonly EnemyTerrain _terrain = terrain;
    private readonly EnemyPlaces _places = places;

    public EnemyOccupant Create(RoomEnemyOccupant occupant, EnemyFollowerSpawnSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        // A follower cannot be created on its own; it is only reached through the ParentFollowing
        // hook offered by the parent created just before it.
        if (Ensure.NotNull(settings).Role == EnemyFollowerRole.Follower)
        {
            throw new InvalidDataException($"Norfair Rio follower in place {Ensure.NotNull(place).Ordinal} must immediately follow a parent of the same definition.");
        }
        var geruta = new GerutaEntity(this, occupant, place, common);
        // Registers a one-shot creator for the next Geruta spawn. If that spawn is a follower, it
        // is bound to this parent's state and place; otherwise CreateLater falls back to Create,
        // which offers a new hook of its own.
        _partOffers.Offer(EnemyDefinitionId.Geruta, new EnemySpawnCreation<EnemyFollowerSpawnSettings>(new ParentFollowing(this, geruta.State, geruta.Place).CreateLater));
        return EnemyOccupant.Running((geruta));
    }

    /// <summary>
    /// Only the Geruta definition is handled here.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Geruta];

    internal GerutaFollowerState InitializeGerutaFollower(RoomEnemyPlace place, GerutaEnemyState parentState,
        RoomEnemyPlace parentPlace)
    {
        // Checks that the follower's listed leader is exactly the parent it was handed, so a
        // follower cannot attach to an unrelated Rio.
        if (_places.Member(place, EnemyFollowerListingDefinitions.Listing, EnemyFollowerRole.Follower, EnemyFollowerRole.Leader) != Ensure.NotNull(parentPlace))
        {
            throw new InvalidDataException($"Norfair Rio follower in place {place.Ordinal} must immediately follow a parent of the same definition.");
        }
        return new GerutaFollowerState(Ensure.NotNull(parentState), parentPlace)
        {
            Playback = new(GerutaAnimations.StartingWith(GerutaSegment.FlamesAscending), AnimationPlace.StartOfAnimation),
        };
    }

    /// <summary>
    /// A fresh parent perches idle with ascending flames and no follower offset until an animation
    /// cue sets them.
    /// </summary>
    internal static GerutaEnemyState InitializeGeruta() => new(GerutaAction.WaitForAttackOpportunity)
    {
        FollowerYOffset = 0,
        Flames = GerutaFlames.Ascending,
        Playback = new(GerutaAnimations.StartingWith(GerutaSegment.Idle), AnimationPlace.StartOfAnimation),
    };

    private IdentityTable<GerutaAction, Action<RoomEnemyPlace, GerutaEnemyState, SamusState, RoomLevelData, int>> RunGerutaMainForGerutaAction =>
        field ??= new(new Dictionary<GerutaAction, Action<RoomEnemyPlace, GerutaEnemyState, SamusState, RoomLevelData, int>>
        {
            [GerutaAction.WaitForAttackOpportunity] = (place, state, samus, level, random) =>
            {
                // Stays perched when the random roll holds the attack back, or when Samus is 192
                // or more whole pixels away horizontally. For example, a Rio at x 100 with Samus
                // at x 300 is 200 apart and stays.
                if (RioLaunchDefinitions.AttackHeldBack.IsTakenBy(random) || Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) >= 192)
                {
                    // Finish is raised by an animation cue. Taking it here lets the idle animation
                    // restart only once the current one has signalled its end.
                    if (state.Finish.Take())
                    {
                        RestGeruta(place, state);
                    }
                    return;
                }
                // The X speed points toward the side Samus is on, and the Y speed comes from the
                // same per-frame random value.
                state.Velocity = new(TowardDirection.Toward(RioLaunchDefinitions.NorfairXVelocity, RioLaunches.SideOfSamus(place, samus)),
                    RioLaunches.NorfairYVelocity(random));
                StartGerutaSwoopAnimation(place, state, GerutaSegment.StartDescending);
                state.Action = GerutaAction.WaitForTakeoffAnimation;
                return;
            },
            [GerutaAction.WaitForTakeoffAnimation] = (place, state, _, _, _) =>
            {
                // The dive waits for the takeoff animation's finish cue, so the sound and the
                // Descending segment start only when that animation has ended.
                if (!state.Finish.Take())
                {
                    return;
                }
                StartGerutaSwoopAnimation(place, state, GerutaSegment.Descending);
                state.Action = GerutaAction.Dive;
                _audio.QueueEnemySound(EnemySoundEffectDefinitions.GerutaDiveSound, SoundRequestPriority.Normal);
                return;
            },
            [GerutaAction.Dive] = (place, state, _, level, _) =>
            {
                // Horizontal movement happens before vertical movement every frame; a wall hit
                // reverses X without ending the dive.
                MoveGerutaHorizontally(level, place, state);
                // A vertical collision ends the dive at once. Otherwise gravity is subtracted, and
                // the dive turns into the return as soon as Y velocity goes negative.
                if (_terrain.MoveEnemyVertically(level, place, state.Velocity.Y.ToSixteenSixteenDelta()))
                {
                    BeginGerutaReturn(place, state);
                }
                else
                {
                    state.Velocity = state.Velocity.WithY(state.Velocity.Y - RioLaunchDefinitions.NorfairGravity);
                    if (state.Velocity.Y.IsNegative)
                    {
                        BeginGerutaReturn(place, state);
                    }
                }
                return;
            },
            [GerutaAction.ReturnToPerch] = (place, state, _, level, _) =>
            {
                MoveGerutaHorizontally(level, place, state);
                // Touching terrain vertically ends the climb. FinishLanding then spends one frame
                // before the Rio becomes eligible to attack again.
                if (_terrain.MoveEnemyVertically(level, place, state.Velocity.Y.ToSixteenSixteenDelta()))
                {
                    state.Action = GerutaAction.FinishLanding;
                }
                else
                {
                    state.Velocity = state.Velocity.WithY(state.Velocity.Y - RioLaunchDefinitions.NorfairGravity);
                    // The Ascending segment follows once the StartAscending animation raises its
                    // finish cue.
                    if (state.Finish.Take())
                    {
                        StartGerutaSwoopAnimation(place, state, GerutaSegment.Ascending);
                    }
                }
                return;
            },
            [GerutaAction.FinishLanding] = (_, state, _, _, _) =>
            {
                state.Action = GerutaAction.WaitForAttackOpportunity;
                return;
            },
        });

    private void RunGerutaMain(RoomEnemyPlace place, GerutaEnemyState state, SamusState samus, RoomLevelData level)
    {
        // One random value is drawn every frame, whatever the action, so the generator advances
        // even while the Rio waits.
        int random = _room.Random.Generate();
        RunGerutaMainForGerutaAction[state.Action](place, state, samus, level, random);
    }

    /// <summary>
    /// The first reaction handles flame cues by storing the follower's vertical offset and flame
    /// kind. The second reaction raises Finish, which the action handlers consume with Take.
    /// </summary>
    private static GerutaCueReactions<GerutaEnemyState> ApplyGerutaCueReactions { get; } =
        new((placeFlames, state) =>
            {
                state.FollowerYOffset = placeFlames.Below;
                state.Flames = placeFlames.Flames;
                return;
            },
            (_, state) =>
            {
                state.Finish.Raise();
                return;
            });

    private static void ApplyGerutaCue(GerutaEnemyState state, GerutaCue cue)
    {
        (cue).React(ApplyGerutaCueReactions, state);
    }

    private void FollowGerutaParent(RoomEnemyPlace follower, GerutaFollowerState followerState)
    {
        RoomEnemyPlace parentPlace = followerState.ParentPlace;
        // A dead parent deletes its follower. The follower has no health check of its own here.
        if (parentPlace.Health == 0)
        {
            follower.Presence = follower.Presence.With(EnemyPresence.Deleted);
            return;
        }
        GerutaEnemyState parentState = followerState.Parent;
        // The follower mirrors the parent's remaining freeze time, so both thaw on the same frame.
        follower.Freeze.Restart(parentPlace.Freeze.UpdatesLeft);
        // While the parent is frozen or idle, the follower stays alive but hidden.
        if (parentPlace.Freeze.IsRunning || parentState.Idles)
        {
            follower.Presence = follower.Presence.With(EnemyPresence.Hidden);
            return;
        }
        // Maps the parent's current flame kind to the matching follower segment; any other value
        // is an error.
        GerutaSegment segment = parentState.Flames switch
        {
            GerutaFlames.Ascending => GerutaSegment.FlamesAscending,
            GerutaFlames.Descending => GerutaSegment.FlamesDescending,
            _ => throw new InvalidOperationException($"Undefined {nameof(GerutaFlames)} {parentState.Flames}."),
        };
        StartGerutaAnimation(follower, followerState, segment);
        follower.Presence = follower.Presence.Without(EnemyPresence.Hidden);
        // Places the follower at the parent's whole-pixel position, shifted only vertically by the
        // offset from the latest cue.
        follower.Position = follower.Position.WithWhole(parentPlace.Position.Whole + new Offset16<RoomPixels>(0, parentState.FollowerYOffset));
    }

    private static void BeginGerutaReturn(RoomEnemyPlace place, GerutaEnemyState state)
    {
        // The return always starts from the fixed return Y speed, whatever speed the dive ended
        // with.
        state.Velocity = state.Velocity.WithY(RioLaunchDefinitions.ReturnYVelocity);
        StartGerutaSwoopAnimation(place, state, GerutaSegment.StartAscending);
        state.Action = GerutaAction.ReturnToPerch;
    }

    private void MoveGerutaHorizontally(RoomLevelData level, RoomEnemyPlace place, GerutaEnemyState state)
    {
        // A wall hit reverses horizontal velocity, so the Rio bounces off walls during both the
        // dive and the return.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, state.Velocity.X.ToSixteenSixteenDelta()))
        {
            state.Velocity = state.Velocity.ReversedX();
        }
    }

    /// <summary>
    /// StartUnlessPlaying leaves a running idle animation alone, so calling this every frame does
    /// not restart it.
    /// </summary>
    private static void RestGeruta(RoomEnemyPlace place, GerutaEnemyState state)
        => state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(place, state.Playback, GerutaAnimations.StartingWith(GerutaSegment.Idle));

    private static void StartGerutaSwoopAnimation(RoomEnemyPlace place, GerutaEnemyState state, GerutaSegment segment)
        => state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(place, state.Playback, GerutaAnimations.StartingWith(segment));

    private static void StartGerutaAnimation(RoomEnemyPlace place, GerutaFollowerState state, GerutaSegment segment)
        => state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(place, state.Playback, GerutaAnimations.StartingWith(segment));

    internal void RunGerutaFollowerMainAi(RoomEnemyPlace place, GerutaFollowerState gerutaFollowerState)
    {
        // The value is discarded. The draw keeps each follower taking one value per frame, just
        // like a parent.
        _room.Random.Generate();
        FollowGerutaParent(place, gerutaFollowerState);
    }
    /// <summary>
    /// The frame supplies the current Samus state and level data for the parent's state machine.
    /// </summary>
    internal void RunGerutaMainAi(RoomEnemyPlace place, GerutaEnemyState gerutaEnemyState, IEnemyAiFrame frame)
        => RunGerutaMain(place, gerutaEnemyState, frame.Samus, frame.Level);

    private sealed partial class ParentFollowing(GerutaBehavior species, GerutaEnemyState parentState,
        RoomEnemyPlace parentPlace) : IStateGraphNode
    {
        /// <summary>
        /// A follower spawn gets a follower entity bound to the captured parent. Any other role is
        /// routed back to the species' normal Create path.
        /// </summary>
        internal EnemyOccupant CreateLater(RoomEnemyOccupant occupant, EnemyFollowerSpawnSettings settings,
            RoomEnemyPlace place, EnemyCommonParticipation common)
        {
            if (settings.Role != EnemyFollowerRole.Follower)
            {
                return (species).Create(occupant, settings, place, common);
            }
            return EnemyOccupant.Running((new GerutaFollowerEntity(species, occupant, place, common, parentState,
                parentPlace)));
        }
    }

    /// <summary>
    /// Follower animations carry no cues, so any cue raised here is an error.
    /// </summary>
    internal static void AdvanceGerutaFollowerTypedAnimation(RoomEnemyPlace place, GerutaFollowerState gerutaFollowerState)
                        => global::SuperMetroid.Core.Enemies.EnemyAnimationPlayback.Advance(place, gerutaFollowerState, GerutaAnimations.Segments, state => state.Playback, (state, playback) => { state.Playback = playback; return; }, (_, cue) => throw new InvalidOperationException($"A Norfair Rio flame follower's cue-free animation raised {cue}."));

    /// <summary>
    /// Parent cues update the shared state through ApplyGerutaCue; returning null leaves the
    /// animation's own continuation unchanged.
    /// </summary>
    internal static void AdvanceGerutaTypedAnimation(RoomEnemyPlace place, GerutaEnemyState gerutaEnemyState)
                    => global::SuperMetroid.Core.Enemies.EnemyAnimationPlayback.Advance(place, gerutaEnemyState, GerutaAnimations.Segments, state => state.Playback, (state, playback) => { state.Playback = playback; return; }, (state, cue) => { ApplyGerutaCue(state, cue); return default(AnimationContinuation<GerutaSegment>?); });
}
