/*
 * Runs a perching enemy that waits, dives toward Samus and climbs back to its perch, together with
 * a flame follower that rides on it. Create builds the parent entity and registers an offer, so
 * that a follower of the same definition spawned right after it is bound to that parent's state
 * and place. Each frame the parent draws a random value and runs one step of a HoltzAction state
 * machine. Animation cues feed back into that machine through the Finish flag and FollowerVisible.
 * The follower reads the parent's health, freeze and visibility to decide whether it is deleted,
 * hidden or placed on the parent.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Enemies.Rios;

/// <summary>Lower Norfair Rio perch follower/parent composition.</summary>
internal sealed partial class HoltzBehavior : IEnemySpecies, IEnemySpawnFactory<EnemyFollowerSpawnSettings>, IEnemyEntityFactory
{
  private readonly EnemyPartOffers             _partOffers;
  private readonly EnemyRoomBinding            _room;
  private readonly EnemyTerrain                _terrain;
  private readonly EnemyPlaces                 _places;
  private readonly EnemyAudioQueue             _audio;

  public EnemyOccupant Create(RoomEnemyOccupant occupant, EnemyFollowerSpawnSettings settings,
                              RoomEnemyPlace place, EnemyCommonParticipation common)
  {
    // A follower that reaches this method has no parent before it, so it is rejected. A follower
    // only becomes a working entity through the CreateLater offer registered below.
    if (Ensure.NotNull(settings, nameof(settings)).Role == EnemyFollowerRole.Follower)
      throw new InvalidDataException($"Lower Norfair Rio follower in place {Ensure.NotNull(place, nameof(place)).Ordinal} must immediately follow a parent of the same definition.");

    var parent = new HoltzEntity(this, occupant, place, common);
    // The offer is registered after every parent spawn. The next spawn of this definition then
    // goes through CreateLater with this parent's state and place captured.
    _partOffers.Offer<EnemyFollowerSpawnSettings>(EnemyDefinitionId.Holtz,
      new ParentFollowing(this, parent.State, parent.Place).CreateLater);
    return EnemyOccupant.Running(parent);
  }

  /// <summary>
  /// Captures one parent. A non-follower spawn falls back to species.Create, which builds a new
  /// parent and registers a fresh offer for it.
  /// </summary>
  private sealed class ParentFollowing(HoltzBehavior species, HoltzEnemyState parentState, RoomEnemyPlace parentPlace)
  {
    internal EnemyOccupant CreateLater(RoomEnemyOccupant occupant, EnemyFollowerSpawnSettings settings,
                                       RoomEnemyPlace place, EnemyCommonParticipation common) =>
      settings.Role != EnemyFollowerRole.Follower
        ? species.Create(occupant, settings, place, common)
        : EnemyOccupant.Running(new HoltzFollowerEntity(species, occupant, place, common, parentState, parentPlace));
  }

  public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = new[] { EnemyDefinitionId.Holtz };

  internal HoltzBehavior(EnemyRoomBinding room, EnemyTerrain terrain, EnemyPlaces places, EnemyAudioQueue audio, EnemyPartOffers partOffers)
  {
    _partOffers = partOffers;
    _audio = audio;
    _room    = room;
    _terrain = terrain;
    _places  = places;
  }

  internal HoltzFollowerState InitializeHoltzFollower(RoomEnemyPlace place, HoltzEnemyState parentState, RoomEnemyPlace parentPlace)
  {
    // The composite listing must name exactly this parentPlace as the follower's leader. The check
    // is by reference, so an equal but different place object still throws.
    var listedParent = EnemyCompositeListing.Member(_places, place, EnemyFollowerListingDefinitions.Listing, EnemyFollowerRole.Follower, EnemyFollowerRole.Leader);
    if (!ReferenceEquals(listedParent, Ensure.NotNull(parentPlace, nameof(parentPlace))))
      throw new InvalidDataException($"Lower Norfair Rio follower in place {place.Ordinal} must immediately follow a parent of the same definition.");

    return new HoltzFollowerState(Ensure.NotNull(parentState, nameof(parentState)), parentPlace)
    {
      // The follower plays only the flame animation; AdvanceHoltzFollowerTypedAnimation throws if
      // that animation ever raises a cue.
      Playback = new AnimationPlayback<HoltzSegment>(HoltzAnimations.StartingWith(HoltzSegment.Flames), AnimationPlace.StartOfAnimation)
    };
  }

  /// <summary>
  /// The parent starts idle at its perch with the flames hidden; only a ShowFlames cue makes the
  /// follower appear.
  /// </summary>
  internal static HoltzEnemyState InitializeHoltz() => new(HoltzAction.WaitForAttackOpportunity)
  {
    FollowerVisible = false,
    Playback = new AnimationPlayback<HoltzSegment>(HoltzAnimations.StartingWith(HoltzSegment.Idle), AnimationPlace.StartOfAnimation)
  };

  /// <summary>
  /// Built on first use and kept for the instance's lifetime. Each entry performs one frame of the
  /// action stored in state.Action.
  /// </summary>
  private IdentityTable<HoltzAction, Action<RoomEnemyPlace, HoltzEnemyState, SamusState, RoomLevelData, int>> RunHoltzMainForHoltzAction =>
      field ??= new(new Dictionary<HoltzAction, Action<RoomEnemyPlace, HoltzEnemyState, SamusState, RoomLevelData, int>>()
      {
        [HoltzAction.WaitForAttackOpportunity] = (place, state, samus, level, random) =>
        {
          // The attack is skipped when the random roll is held back or Samus is 112 or more whole
          // pixels away on X. For example, Samus at X 300 and the Rio at X 200 gives a distance of
          // 100, so it may attack. Forgetting Finish keeps a stale finish from skipping the next
          // takeoff wait.
          if (RioLaunchDefinitions.AttackHeldBack.IsTakenBy(random) || System.Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) >= 112)
          {
            state.Finish.Forget();
            StartHoltzAnimation(place, state, HoltzSegment.Idle);
            return;
          }

          // The X speed is signed toward Samus's side of the Rio; the Y speed is the initial
          // downward launch.
          state.Velocity = new PixelVelocity<RoomPixels>(TowardDirection.Toward(RioLaunchDefinitions.LowerNorfairXVelocity,
                                                                               RioLaunches.SideOfSamus(place, samus)),
                                                         RioLaunchDefinitions.LowerNorfairYVelocity);
          StartHoltzAnimation(place, state, HoltzSegment.PrepareToSwoop);
          state.Action = HoltzAction.WaitForTakeoffAnimation;
        },
        [HoltzAction.WaitForTakeoffAnimation] = (place, state, samus, level, random) =>
        {
          // Stays in this action until the AnimationFinished cue raises Finish at the end of
          // PrepareToSwoop.
          if (!state.Finish.Take()) return;

          StartHoltzAnimation(place, state, HoltzSegment.Descending);
          state.Action = HoltzAction.Dive;
        },
        [HoltzAction.Dive] = (place, state, samus, level, random) =>
        {
          MoveHoltzHorizontally(level, place, state);
          // A blocked vertical move ends the dive at once and starts the climb back.
          if (_terrain.MoveEnemyVertically(level, place, state.Velocity.Y.ToSixteenSixteenDelta()))
          {
            BeginHoltzReturn(place, state);
            return;
          }

          // Gravity is subtracted every frame, so the Y velocity shrinks and then changes sign.
          // The frame it turns negative, the dive becomes a return, which gives the swoop its U
          // shape.
          ApplyHoltzGravity(state);
          if (state.Velocity.Y.IsNegative) BeginHoltzReturn(place, state);
        },
        [HoltzAction.ReturnToPerch] = (place, state, samus, level, random) =>
        {
          MoveHoltzHorizontally(level, place, state);
          // In the return, a blocked vertical move means the perch has been reached.
          if (_terrain.MoveEnemyVertically(level, place, state.Velocity.Y.ToSixteenSixteenDelta()))
          {
            StartHoltzAnimation(place, state, HoltzSegment.Cooldown);
            state.Action = HoltzAction.WaitForLandingAnimation;
            return;
          }

          ApplyHoltzGravity(state);
          // Finish here comes from the AscentOpening animation, which then hands over to the
          // Ascending loop.
          if (state.Finish.Take()) StartHoltzAnimation(place, state, HoltzSegment.Ascending);
        },
        [HoltzAction.WaitForLandingAnimation] = (place, state, samus, level, random) =>
        {
          // StartUnlessPlaying leaves Cooldown running if it is already playing, so it is not
          // restarted before the Rio waits for a new attack.
          if (!state.Finish.Take()) return;
          StartHoltzAnimation(place, state, HoltzSegment.Cooldown);
          state.Action = HoltzAction.WaitForAttackOpportunity;
        },
      });

  private void RunHoltzMain(RoomEnemyPlace place, HoltzEnemyState state, SamusState samus, RoomLevelData level)
  {
    // One value is drawn every frame whatever the action, so the room generator advances at a
    // steady rate.
    int random = _room.Random.Generate();
    RunHoltzMainForHoltzAction[state.Action](place, state, samus, level, random);
  }

  /// <summary>
  /// Static and shared by all instances, since each cue only touches the state passed in.
  /// </summary>
  private static readonly IdentityTable<HoltzCueKind, Action<HoltzEnemyState>> ApplyHoltzCueForHoltzCueKind =
      new(new Dictionary<HoltzCueKind, Action<HoltzEnemyState>>()
      {
        [HoltzCueKind.AnimationFinished] = state => state.Finish.Raise(),
        [HoltzCueKind.HideFlames]        = state => state.FollowerVisible = false,
        [HoltzCueKind.ShowFlames]        = state => state.FollowerVisible = true,
      });

  private static void ApplyHoltzCue(HoltzEnemyState state, HoltzCue cue) =>
      ApplyHoltzCueForHoltzCueKind[cue.Kind](state);

  private static void FollowHoltzParent(RoomEnemyPlace follower, HoltzFollowerState followerState)
  {
    var parent = followerState.ParentPlace;
    // A parent with zero health removes the follower for good.
    if (parent.Health == 0)
    {
      follower.Presence = follower.Presence.With(EnemyPresence.Deleted);
      return;
    }

    var parentState = followerState.Parent;
    // The freeze timer is copied before the visibility check, so a hidden follower still stays
    // frozen in step with its parent.
    follower.Freeze.Restart(parent.Freeze.UpdatesLeft);
    if (parent.Freeze.IsRunning || !parentState.FollowerVisible)
    {
      follower.Presence = follower.Presence.With(EnemyPresence.Hidden);
      return;
    }

    follower.Presence = follower.Presence.Without(EnemyPresence.Hidden);
    // Rides at the parent's whole-pixel X, with 12 added to its Y; sub-pixel parts are not copied.
    follower.Position = follower.Position.WithWhole(new(parent.Position.X.Whole, parent.Position.Y.Whole + 12));
  }

  private void BeginHoltzReturn(RoomEnemyPlace place, HoltzEnemyState state)
  {
    // Both the dive and the landing-free climb start here, so the return sound is queued once per
    // swoop.
    state.Velocity = state.Velocity.WithY(RioLaunchDefinitions.ReturnYVelocity);
    StartHoltzAnimation(place, state, HoltzSegment.AscentOpening);
    state.Action = HoltzAction.ReturnToPerch;
    _audio.QueueEnemySound(EnemySoundEffectDefinitions.HoltzReturnSound, SoundRequestPriority.Normal);
  }

  private void MoveHoltzHorizontally(RoomLevelData level, RoomEnemyPlace place, HoltzEnemyState state)
  {
    // A blocked horizontal move reverses X, so the Rio bounces off walls instead of stopping.
    if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, state.Velocity.X.ToSixteenSixteenDelta()))
      NegateHoltzXVelocity(state);
  }

  private static void NegateHoltzXVelocity(HoltzEnemyState state) => state.Velocity = state.Velocity.ReversedX();

  private static void ApplyHoltzGravity(HoltzEnemyState state) =>
      state.Velocity = state.Velocity.WithY(state.Velocity.Y - RioLaunchDefinitions.LowerNorfairGravity);

  /// <summary>
  /// Requesting the segment that is already playing does not restart it.
  /// </summary>
  private static void StartHoltzAnimation(RoomEnemyPlace place, HoltzEnemyState state, HoltzSegment segment) =>
      state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(place, state.Playback, HoltzAnimations.StartingWith(segment));
  internal void RunHoltzFollowerMainAi(RoomEnemyPlace place, HoltzFollowerState followerState)
  {
    // The value is discarded, but the draw still advances the shared generator. Removing it would
    // change every later random value in the room.
    _room.Random.Generate();
    FollowHoltzParent(place, followerState);
  }

  internal void RunHoltzMainAi(RoomEnemyPlace place, HoltzEnemyState holtzEnemyState, IEnemyAiFrame frame)
  {
    RunHoltzMain(place, holtzEnemyState, frame.Samus, frame.Level);
  }

  /// <summary>
  /// Follower animations carry no cues, so any cue is treated as corrupt data and throws.
  /// </summary>
  internal static void AdvanceHoltzFollowerTypedAnimation(RoomEnemyPlace place, HoltzFollowerState holtzFollowerState) =>
    EnemyAnimationPlayback.Advance<HoltzFollowerState, HoltzSegment, HoltzCue>(
        place, holtzFollowerState, HoltzAnimations.Segments,
        state => state.Playback, (state, playback) => state.Playback = playback,
        (_, cue) => throw new InvalidOperationException($"A Lower Norfair Rio flame follower's cue-free animation raised {cue}."));

  /// <summary>
  /// Parent cues are turned into state changes by ApplyHoltzCue, which the action table then reads
  /// on the next frame.
  /// </summary>
  internal static void AdvanceHoltzTypedAnimation(RoomEnemyPlace place, HoltzEnemyState holtzEnemyState) =>
    EnemyAnimationPlayback.Advance<HoltzEnemyState, HoltzSegment, HoltzCue>(
        place, holtzEnemyState, HoltzAnimations.Segments,
        state => state.Playback, (state, playback) => state.Playback = playback,
        (state, cue) =>
        {
          ApplyHoltzCue(state, cue);
          return null;
        });
}
