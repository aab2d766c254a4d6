/*
 * Runs the Zoa as a three-state machine. It waits hidden at its spawn point, rises once Samus is
 * within 128 whole units horizontally, and stops rising when her Y is no longer smaller than its
 * own. It then darts sideways until its center leaves the screen, and then resets. RunZoaMainAi
 * picks the handler for state.Action from a lazily built table. Horizontal speed comes from
 * animation cues: AdvanceZoaAnimation plays the beats, each cue overwrites state.LaunchSpeed, and
 * RunZoaShooting applies that speed.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Zoa;

[StateGraph]
internal sealed partial class ZoaBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>
{
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Zoa];

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        => EnemyOccupant.Running(new ZoaEntity(occupant, place, common));

    internal static void AdvanceZoaAnimation(RoomEnemyPlace place, ZoaEnemyState state)
    {
        // Nothing advances until the place's animation clock reports expiry.
        if (!place.AnimationClock.Expire())
            return;

        // The playback is copied into a local, passed by ref to Play, and stored back afterwards
        // so the advanced position stays in state.
        var playback = state.Playback;
        EnemyAnimationPlayback.Play(place, ZoaAnimations.Segments, ref playback,
            cue =>
            {
                ApplyZoaCue(state, cue);
                return null;
            });
        state.Playback = playback;
    }

    private static void ApplyZoaCue(ZoaEnemyState state, ZoaCue cue)
    {
        // The cue replaces the speed rather than adding to it.
        state.LaunchSpeed = cue.LaunchSpeed;
    }

    /// <summary>
    /// The whole spawn position is saved here because RunZoaShooting jumps back to it. The playback
    /// starts on the left-shooting segment and the Zoa starts hidden.
    /// </summary>
    internal static ZoaEnemyState InitializeZoa(RoomEnemyPlace place)
    {
        var state = new ZoaEnemyState(ZoaAction.WaitForSamus);
        state.Facing = HorizontalDirection.Left;
        state.LaunchSpeed = SignedSixteenSixteen.Zero;
        state.SpawnPosition = place.Position.Whole;
        state.Playback = new AnimationPlayback<ZoaSegment>(
            ZoaAnimations.StartingWith(ZoaSegment.FacingLeftShooting),
            AnimationPlace.StartOfAnimation);
        place.Presence = place.Presence.With(EnemyPresence.Hidden);
        return state;
    }

    private static IdentityTable<
        ZoaAction,
        Action<RoomEnemyPlace, ZoaEnemyState, SamusState, Position16<RoomPixels>>
    >? runZoaMainForZoaAction;

    private static IdentityTable<
        ZoaAction,
        Action<RoomEnemyPlace, ZoaEnemyState, SamusState, Position16<RoomPixels>>
    > RunZoaMainForZoaAction
        => runZoaMainForZoaAction ??= new(new Dictionary<ZoaAction, Action<RoomEnemyPlace, ZoaEnemyState, SamusState, Position16<RoomPixels>>>
        {
            [ZoaAction.WaitForSamus] = (place, state, samus, _) => RunZoaWait(place, state, samus),
            [ZoaAction.Rising] = (place, state, samus, _) => RunZoaRising(place, state, samus),
            [ZoaAction.Shooting] = (place, state, _, camera) => RunZoaShooting(place, state, camera)
        });

    private static void RunZoaMain(
        RoomEnemyPlace place,
        ZoaEnemyState state,
        SamusState samus,
        Position16<RoomPixels> camera)
        => RunZoaMainForZoaAction[state.Action](place, state, samus, camera);

    /// <summary>
    /// With Samus at x 300 and the Zoa at 200, the gap of 100 is under 128, and since 300 is not
    /// less than 200 it faces right. Equal x also gives right.
    /// </summary>
    internal static void RunZoaWait(RoomEnemyPlace place, ZoaEnemyState state, SamusState samus)
    {
        if (Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) >= 128)
            return;

        state.Facing = samus.Position.X.Whole < place.Position.X.Whole
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;
        SetZoaAnimation(place, state, ZoaAnimationChoices.Rising(state.Facing));
        state.Action = ZoaAction.Rising;
    }

    internal static void RunZoaRising(RoomEnemyPlace place, ZoaEnemyState state, SamusState samus)
    {
        place.Presence = place.Presence.Without(EnemyPresence.Hidden);
        // Y is reduced by RisingSpeed each frame while Samus's Y is smaller than the Zoa's. The
        // Zoa is unhidden before this check, so it is visible from the first rising frame.
        if (samus.Position.Y.Whole < place.Position.Y.Whole)
        {
            place.Position = place.Position.AdvanceY(-ZoaSpeedDefinitions.RisingSpeed);
            return;
        }

        SetZoaAnimation(place, state, ZoaAnimationChoices.Shooting(state.Facing));
        state.Action = ZoaAction.Shooting;
    }

    internal static void RunZoaShooting(
        RoomEnemyPlace place,
        ZoaEnemyState state,
        Position16<RoomPixels> camera)
    {
        // The unsigned cue speed is given a sign from the facing, and the move happens before the
        // on-screen test, so the frame it leaves the screen it has already moved.
        var launchSpeed = TowardDirection.Toward(state.LaunchSpeed, state.Facing);
        place.Position = place.Position.AdvanceX(launchSpeed);

        if (EnemyProcessingWindow.EnemyCenterIsOnScreen(place, camera))
        {
            SetZoaAnimation(place, state, ZoaAnimationChoices.Shooting(state.Facing));
            return;
        }

        // The reset puts back what InitializeZoa set up (hidden, spawn position, facing left,
        // left-shooting animation), but LaunchSpeed keeps its last cue value.
        place.Presence = place.Presence.With(EnemyPresence.Hidden);
        place.Position = place.Position.WithWhole(state.SpawnPosition);
        state.Facing = HorizontalDirection.Left;
        SetZoaAnimation(place, state, ZoaAnimationChoices.Shooting(state.Facing));
        state.Action = ZoaAction.WaitForSamus;
    }

    internal static void SetZoaAnimation(RoomEnemyPlace place, ZoaEnemyState state, ZoaSegment segment)
    {
        // The current playback is passed in along with the wanted animation, so StartUnlessPlaying
        // can decide whether to keep it or restart.
        state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(
            place,
            state.Playback,
            ZoaAnimations.StartingWith(segment));
    }

    internal static void RunZoaMainAi(RoomEnemyPlace place, ZoaEnemyState zoaEnemyState, IEnemyAiFrame frame)
        => RunZoaMain(place, zoaEnemyState, frame.Samus, frame.Camera);
}
