/*
 * Runs the Squeept, which leaps from its spawn point, changes animation as its climb slows, flips
 * on an animation cue and falls back to restart, along with a follower part that tracks the
 * parent's height while it rises. Create builds a parent entity and offers a ParentFollowing
 * factory, so a later follower spawn of the same definition is bound to that parent's state and
 * place. A follower that reaches Create directly is rejected as bad data. Each main pass draws one
 * random value and dispatches on state.Action through a lazily built table. The parent's animation
 * pass turns the VerticalMoveDone cue into the Flipped action.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.LavaJumpers;

/// <summary>Species behavior for the lava-jumping Squeept and its follower part.</summary>
internal sealed partial class SqueeptBehavior : IEnemySpecies, IEnemySpawnFactory<EnemyFollowerSpawnSettings>
{
    /// <summary>
    /// Receives the ParentFollowing factory from Create, which ties follower spawns to the parent
    /// created just before.
    /// </summary>
    private readonly EnemyPartOffers _partOffers;

    /// <summary>
    /// Backing cache for RunSqueeptMainForSqueeptAction, null until the first main pass builds it.
    /// </summary>
    private IdentityTable<SqueeptAction, Action<RoomEnemyPlace, SqueeptState, int>>? squeeptActions;
    public EnemyOccupant Create(RoomEnemyOccupant occupant, EnemyFollowerSpawnSettings settings,
        RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        // Create handles leaders only: a follower reaching here was not taken by a parent's
        // ParentFollowing offer.
        if (Ensure.NotNull(settings, nameof(settings)).Role is EnemyFollowerRole.Follower)
        {
            throw new InvalidDataException($"Norfair lava-jumping follower in place {Ensure.NotNull(place, nameof(place)).Ordinal} must immediately follow a parent of the same definition.");
        }

        SqueeptEntity parent = new(this, occupant, place, common);
        // Offering after building the parent means the factory captures this parent's state and
        // place.
        _partOffers.Offer<EnemyFollowerSpawnSettings>(EnemyDefinitionId.Squeept,
            new ParentFollowing(this, parent.State, parent.Place).CreateLater);
        return EnemyOccupant.Running(parent);
    }
    private readonly EnemyRoomBinding _room;
    private readonly EnemyPlaces _places;
    private readonly EnemyAudioQueue _audio;

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
    [
        EnemyDefinitionId.Squeept
    ];

    internal SqueeptBehavior(
        EnemyRoomBinding room,
        EnemyPlaces places,
        EnemyAudioQueue audio,
        EnemyPartOffers partOffers)
    {
        _partOffers = partOffers;
        _audio = audio;
        _room = room;
        _places = places;
    }

    internal NorfairLavaJumperFollowerState InitializeNorfairLavaJumperFollower(RoomEnemyPlace place, SqueeptState parentState, RoomEnemyPlace parentPlace)
    {
        // Looks up which place the follower listing names as this follower's leader, and requires
        // it to be the exact same object as parentPlace.
        RoomEnemyPlace expectedParent = EnemyCompositeListing.Member(_places, place,
            EnemyFollowerListingDefinitions.Listing, EnemyFollowerRole.Follower, EnemyFollowerRole.Leader);
        if (!ReferenceEquals(expectedParent, Ensure.NotNull(parentPlace, nameof(parentPlace))))
        {
            throw new InvalidDataException($"Norfair lava-jumping follower in place {place.Ordinal} must immediately follow a parent of the same definition.");
        }

        // The follower starts at the Follower segment and keeps a reference to the parent's state,
        // so it reads the parent's live velocity.
        return new NorfairLavaJumperFollowerState(Ensure.NotNull(parentState, nameof(parentState)), parentPlace)
        {
            Playback = new AnimationPlayback<NorfairLavaJumperSegment>(
                NorfairLavaJumperAnimations.StartingWith(NorfairLavaJumperSegment.Follower), AnimationPlace.StartOfAnimation)
        };
    }
    /// <summary>
    /// A Squeept begins hidden and in BeginJump; SpawnPosition keeps the whole-pixel position it
    /// returns to after each fall.
    /// </summary>
    internal static SqueeptState InitializeSqueept(RoomEnemyPlace place) => new(SqueeptAction.BeginJump)
    {
        SpawnPosition = place.Position.Whole,
        Playback = new AnimationPlayback<NorfairLavaJumperSegment>(NorfairLavaJumperAnimations.StartingWith(NorfairLavaJumperSegment.Hidden), AnimationPlace.StartOfAnimation)
    };

    internal void RunNorfairLavaJumperFollowerMain(RoomEnemyPlace follower, NorfairLavaJumperFollowerState followerState)
    {
        // The drawn value is unused, but the call still advances the shared room generator.
        _room.Random.Generate();
        FollowSqueeptParent(follower, followerState);
    }

    /// <summary>
    /// Maps each action to one pass of behavior; each entry receives the place, the state and that
    /// pass's random value.
    /// </summary>
    private IdentityTable<SqueeptAction, Action<RoomEnemyPlace, SqueeptState, int>> RunSqueeptMainForSqueeptAction => squeeptActions ??= new IdentityTable<SqueeptAction, Action<RoomEnemyPlace, SqueeptState, int>>(
    new Dictionary<SqueeptAction, Action<RoomEnemyPlace, SqueeptState, int>>
    {
        [SqueeptAction.BeginJump] = (place, state, random) =>
        {
            // The launch speed is chosen from the random value; upward motion is a negative
            // YVelocity, since MoveSqueeptVertically adds it to Y.
            state.YVelocity = NorfairLavaJumpDefinitions.Launch.Choose(random);
            state.Action = SqueeptAction.RiseBeforeAnimationSwitch;
            // OffScreen is added for the jump and removed again when the Squeept lands at its
            // spawn point.
            place.Processing = place.Processing.With(EnemyProcessing.OffScreen);
            _audio.QueueEnemySound(EnemySoundEffectDefinitions.SqueeptJumpSound, SoundRequestPriority.Normal);
        },
        [SqueeptAction.RiseBeforeAnimationSwitch] = (place, state, random) =>
        {
            MoveSqueeptVertically(place, state);
            state.ApplyGravity(NorfairLavaJumpDefinitions.Gravity);
            // Gravity makes the upward velocity less negative each pass; once it rises to
            // AnimationSwitchVelocity while still negative, the Jump animation starts.
            if (state.YVelocity.IsNegative && state.YVelocity >= NorfairLavaJumpDefinitions.AnimationSwitchVelocity)
            {
                StartSqueeptAnimation(place, state, NorfairLavaJumperSegment.Jump);
                state.Action = SqueeptAction.MoveUntilAnimationSignal;
            }
        },
        [SqueeptAction.MoveUntilAnimationSignal] = (place, state, random) =>
        {
            // Stays in this action until the animation's VerticalMoveDone cue switches it to
            // Flipped in ApplyNorfairLavaJumperCue.
            MoveSqueeptVertically(place, state);
            state.ApplyGravity(NorfairLavaJumpDefinitions.Gravity);
        },
        [SqueeptAction.Flipped] = (place, state, random) =>
        {
            MoveSqueeptVertically(place, state);
            state.ApplyGravity(NorfairLavaJumpDefinitions.Gravity);
            // Flipped lasts exactly one pass, then the fall begins.
            state.Action = SqueeptAction.FallBackIntoLava;
        },
        [SqueeptAction.FallBackIntoLava] = (place, state, random) =>
        {
            MoveSqueeptVertically(place, state);
            // Landing is detected by Y reaching the screen's bottom block row; the position snaps
            // back to SpawnPosition and the cycle restarts.
            if (RoomGridConversions.LiesOnScreensBottomBlockRow(place.Position.Y.Whole))
            {
                place.Position = place.Position.WithWhole(state.SpawnPosition);
                StartSqueeptAnimation(place, state, NorfairLavaJumperSegment.Hidden);
                state.Action = SqueeptAction.BeginJump;
                place.Processing = place.Processing.Without(EnemyProcessing.OffScreen);
                // Returning here skips gravity on the landing pass, so the next BeginJump sets the
                // velocity fresh.
                return;
            }

            state.ApplyGravity(NorfairLavaJumpDefinitions.Gravity);
        },
    });


    internal void RunSqueeptMain(RoomEnemyPlace place, SqueeptState state)
    {
        // Exactly one random value is drawn per pass, whatever the action; only BeginJump uses it.
        int random = _room.Random.Generate();
        RunSqueeptMainForSqueeptAction[state.Action](place, state, random);
    }
    private static void ApplyNorfairLavaJumperCue(SqueeptState state, NorfairLavaJumperCue cue)
    {
        // VerticalMoveDone is the only cue kind handled; any other kind throws.
        if (cue.Kind != NorfairLavaJumperCueKind.VerticalMoveDone)
        {
            throw new InvalidOperationException($"Undefined {nameof(NorfairLavaJumperCueKind)} {cue.Kind}.");
        }
        // The cue is valid only during MoveUntilAnimationSignal; arriving in any other action
        // throws instead of changing the action.
        if (state.Action != SqueeptAction.MoveUntilAnimationSignal)
        {
            throw new InvalidOperationException($"A Squeept's flip finished while it was {state.Action}.");
        }

        state.Action = SqueeptAction.Flipped;
    }

    private static void FollowSqueeptParent(RoomEnemyPlace follower, NorfairLavaJumperFollowerState followerState)
    {
        RoomEnemyPlace parentPlace = followerState.ParentPlace;
        // A parent at zero health removes the follower permanently.
        if (parentPlace.Health == 0)
        {
            follower.Presence = follower.Presence.With(EnemyPresence.Deleted);
            return;
        }

        SqueeptState parent = followerState.Parent;
        // The follower shows and copies the parent's whole-pixel Y only while the parent is
        // unfrozen and rising; otherwise it is hidden and its position is left unchanged.
        if (!parentPlace.Freeze.IsRunning && parent.YVelocity.IsNegative)
        {
            follower.Presence = follower.Presence.Without(EnemyPresence.Hidden);
            follower.Position = follower.Position.WithWholeY(parentPlace.Position.Y.Whole);
            return;
        }

        follower.Presence = follower.Presence.With(EnemyPresence.Hidden);
    }
    private static void MoveSqueeptVertically(RoomEnemyPlace place, SqueeptState state)
    {
        // YVelocity is converted to a 16.16 fixed-point delta before it is added to the position.
        place.Position = place.Position.AdvanceY(state.YVelocity.ToSixteenSixteenDelta());
    }

    private static void StartSqueeptAnimation(RoomEnemyPlace place, SqueeptState state, NorfairLavaJumperSegment segment)
    {
        // The returned playback is stored back into the state so later Advance calls step it.
        state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(place, state.Playback, NorfairLavaJumperAnimations.StartingWith(segment));
    }

    /// <summary>Runs one Squeept species main pass.</summary>
    internal void RunSqueeptMainAi(RoomEnemyPlace place, SqueeptState squeeptState) => RunSqueeptMain(place, squeeptState);

    /// <summary>Steps the Norfair lava-jumping follower animation and applies cues.</summary>
    internal static void AdvanceNorfairLavaJumperFollowerTypedAnimation(RoomEnemyPlace place, NorfairLavaJumperFollowerState norfairLavaJumperFollowerState) =>
        EnemyAnimationPlayback.Advance(place, norfairLavaJumperFollowerState,
            NorfairLavaJumperAnimations.Segments,
            state => state.Playback, static (state, playback) => state.Playback = playback,
            (_, cue) => throw new InvalidOperationException($"The Squeept follower's animation raised {cue}."));

    /// <summary>Steps the Squeept parent animation and applies cues to the owner.</summary>
    internal static void AdvanceSqueeptTypedAnimation(RoomEnemyPlace place, SqueeptState squeeptState) =>
        EnemyAnimationPlayback.Advance(place, squeeptState,
            NorfairLavaJumperAnimations.Segments,
            state => state.Playback, static (state, playback) => state.Playback = playback,
            (state, cue) =>
            {
                // Animation cues from the parent go to ApplyNorfairLavaJumperCue, which can throw
                // if the cue arrives at the wrong time.
                ApplyNorfairLavaJumperCue(state, cue);
                return null;
            });

    /// <summary>Creates the follower part offered after a Squeept parent, bound to that parent.</summary>
    private sealed class ParentFollowing(SqueeptBehavior species, SqueeptState parentState, RoomEnemyPlace parentPlace)
    {
        /// <summary>
        /// Called when a later spawn of the Squeept definition takes this offer; the parent
        /// captured in the constructor is fixed for that spawn.
        /// </summary>
        internal EnemyOccupant CreateLater(RoomEnemyOccupant occupant, EnemyFollowerSpawnSettings settings,
            RoomEnemyPlace place, EnemyCommonParticipation common)
        {
            // A non-follower spawn goes back to Create, which builds a new parent and makes a new
            // offer bound to it.
            if (settings.Role is not EnemyFollowerRole.Follower)
            {
                return species.Create(occupant, settings, place, common);
            }

            return EnemyOccupant.Running(
                new NorfairLavaJumperFollowerEntity(species, occupant, place, common, parentState, parentPlace));
        }
    }
}
