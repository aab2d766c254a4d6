/*
 * Runs the Rio enemy as a per-frame state machine keyed by its current action. A newly made state
 * waits for Samus; when she comes close horizontally, Rio dives toward her side, hovers toward
 * her, then bounces back and waits for its landing animation before waiting again. RunRioMainAi
 * passes each frame's Samus, level and camera to RunRioMain, which draws one room random value and
 * then runs the handler for state.Action. AdvanceRioTypedAnimation advances playback separately
 * and turns an AnimationFinished cue into a raised Finish flag, which the Diving and
 * WaitingForLandingAnimation handlers read with Take.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using LevelData = SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Enemies.Rios;

internal sealed partial class RioBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>, IEnemyEntityFactory, IStateGraphNode
{
    /// <summary>
    /// Used only for its random generator, which RunRioMain draws from once per frame.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly EnemyTerrain _terrain;
    /// <summary>
    /// Receives the dive sound queued when Rio launches.
    /// </summary>
    private readonly EnemyAudioQueue _audio;

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        // Each spawn becomes a running occupant wrapping a RioEntity that keeps a reference to
        // this behavior.
        return EnemyOccupant.Running(new RioEntity(this, occupant, place, common));
    }

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
    [
        EnemyDefinitionId.Rio
    ];

    internal RioBehavior(EnemyRoomBinding room, EnemyTerrain terrain, EnemyAudioQueue audio)
    {
        _audio = audio;
        _room = room;
        _terrain = terrain;
    }

    internal static RioEnemyState InitializeRio(RoomEnemyPlace place)
    {
        // A fresh Rio starts idle, with its animation beginning at the tucked wingbeat segment.
        RioEnemyState state = new(RioAction.WaitingForSamus);
        state.Playback = EnemyAnimationPlayback.Start(place, RioAnimations.StartingWith(RioSegment.TuckedWingbeat));
        return state;
    }

    /// <summary>
    /// Built on first access and cached in the property's backing field; each handler gets the
    /// place, state, Samus, level and camera for one frame.
    /// </summary>
    private IdentityTable<RioAction, Action<RoomEnemyPlace, RioEnemyState, SamusState, LevelData.RoomLevelData, Position16<RoomPixels>>> RunRioMainForRioAction =>
        field ??= new IdentityTable<RioAction, Action<RoomEnemyPlace, RioEnemyState, SamusState, LevelData.RoomLevelData, Position16<RoomPixels>>>(
        new System.Collections.Generic.Dictionary<RioAction, Action<RoomEnemyPlace, RioEnemyState, SamusState, LevelData.RoomLevelData, Position16<RoomPixels>>>
        {
[RioAction.WaitingForSamus] =             (place, state, samus, level, camera) =>
                {
                    // Launch needs a horizontal gap in whole pixels below RioTriggerDistance. For
                    // example, Samus at X 100 and Rio at X 140 give 40, which launches only if 40
                    // is less than that distance.
                    if (Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) >= RioLaunchDefinitions.RioTriggerDistance)
                        return;

                    // The X speed takes its sign from the side Samus is on, and the Y speed starts
                    // at RioYVelocity.
                    state.Velocity = new PixelVelocity<RoomPixels>(
                        TowardDirection.Toward(
                            RioLaunchDefinitions.RioXVelocity,
                            RioLaunches.SideOfSamus(place, samus)),
                        RioLaunchDefinitions.RioYVelocity);
                    StartRioAnimation(place, state, RioSegment.SwoopOpening);
                    state.Action = RioAction.Diving;
                    // The dive starts whatever the camera shows, but the sound is queued only
                    // inside the processing window.
                    if (EnemyProcessingWindow.IsWithinProcessingWindow(place, camera))
                        _audio.QueueEnemySound(EnemySoundEffectDefinitions.RioDiveSound, SoundRequestPriority.Normal);
                },
[RioAction.WaitingForLandingAnimation] =             (place, state, samus, level, camera) =>
                {
                    // Stays in this action until the cooldown animation has raised its finish cue.
                    if (!state.Finish.Take())
                        return;

                    state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(
                        place,
                        state.Playback,
                        RioAnimations.PostSwoopHover);
                    state.Action = RioAction.WaitingForSamus;
                },
[RioAction.Diving] =             (place, state, samus, level, camera) =>
                {
                    // A true result means the horizontal move hit terrain. Both axes reverse, and
                    // the vertical move is skipped for this frame.
                    if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, state.Velocity.X.ToSixteenSixteenDelta()))
                    {
                        state.Velocity = state.Velocity.ReversedX();
                        ReverseRioVerticalVelocityAndBounce(state);
                        return;
                    }

                    // A vertical hit reverses only Y and switches to bouncing.
                    if (_terrain.MoveEnemyVertically(level, place, state.Velocity.Y.ToSixteenSixteenDelta()))
                    {
                        ReverseRioVerticalVelocityAndBounce(state);
                        return;
                    }

                    // Gravity lowers Y by RioGravity on every frame without a collision. Once Y
                    // turns negative, X is stored and Rio stops to hover.
                    state.Velocity = state.Velocity.WithY(
                        state.Velocity.Y - RioLaunchDefinitions.RioGravity);
                    if (state.Velocity.Y.IsNegative)
                    {
                        // Kept so that BouncingBackToPerch can resume with the dive's horizontal
                        // speed.
                        state.SavedHorizontalVelocity = state.Velocity.X;
                        state.Velocity = new PixelVelocity<RoomPixels>(
                            SignedEightEight.Zero,
                            SignedEightEight.Zero);
                        state.Action = RioAction.HoveringTowardSamus;
                        return;
                    }

                    // The loop segment starts only after the opening segment has finished.
                    if (state.Finish.Take())
                        StartRioAnimation(place, state, RioSegment.SwoopLoop);
                },
[RioAction.BouncingBackToPerch] =             (place, state, samus, level, camera) =>
                {
                    // A horizontal hit while bouncing just flips X and keeps moving.
                    if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, state.Velocity.X.ToSixteenSixteenDelta()))
                        state.Velocity = state.Velocity.ReversedX();

                    // A vertical hit ends the bounce, and the cooldown animation must finish
                    // before Rio waits again.
                    if (_terrain.MoveEnemyVertically(level, place, state.Velocity.Y.ToSixteenSixteenDelta()))
                    {
                        StartRioAnimation(place, state, RioSegment.SwoopCooldown);
                        state.Action = RioAction.WaitingForLandingAnimation;
                        return;
                    }

                    state.Velocity = state.Velocity.WithY(
                        state.Velocity.Y - RioLaunchDefinitions.RioGravity);
                },
[RioAction.HoveringTowardSamus] =             (place, state, samus, level, camera) =>
                {
                    // Hovering ends once Rio's whole-pixel Y reaches Samus's. Rio then restores
                    // the saved X speed with ReturnYVelocity.
                    if (place.Position.Y.Whole >= samus.Position.Y.Whole)
                    {
                        state.Velocity = new PixelVelocity<RoomPixels>(
                            state.SavedHorizontalVelocity,
                            RioLaunchDefinitions.ReturnYVelocity);
                        state.Action = RioAction.BouncingBackToPerch;
                        return;
                    }

                    // The angle comes from Rio's offset to Samus. X uses the sine of that angle,
                    // and Y uses the sine of the angle plus a quarter turn, both at amplitude 1.
                    TrigonometryAngle aim = EnemyMath.CalculateAimAngle(
                        new Offset16<RoomPixels>(
                            samus.Position.X.Whole - place.Position.X.Whole,
                            samus.Position.Y.Whole - place.Position.Y.Whole));
                    state.Velocity = state.Velocity.WithX(HoverVelocity(aim));
                    state.Velocity = state.Velocity.WithY(
                        HoverVelocity(aim + TrigonometryAngle.QuarterTurn));
                    // The collision results are ignored, so hovering never bounces.
                    _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, state.Velocity.X.ToSixteenSixteenDelta());
                    _terrain.MoveEnemyVertically(level, place, state.Velocity.Y.ToSixteenSixteenDelta());
                }
        });

    private void RunRioMain(RoomEnemyPlace place, RioEnemyState state, SamusState samus, LevelData.RoomLevelData level, Position16<RoomPixels> camera)
    {
        // Rio main consumes the room random value on every processed frame,
        // including idle wait and animation states.
        _room.Random.Generate();
        // The random draw above comes first, so it happens even when the handler returns at once.
        RunRioMainForRioAction[state.Action].Invoke(place, state, samus, level, camera);
    }

    /// <summary>
    /// AnimationFinished is the only cue kind in the table, and it raises the flag the handlers
    /// later read with Take.
    /// </summary>
    private static IdentityTable<RioCueKind, Action<RioEnemyState>> ApplyRioCueForRioCueKind =>
        field ??= new IdentityTable<RioCueKind, Action<RioEnemyState>>(
        new System.Collections.Generic.Dictionary<RioCueKind, Action<RioEnemyState>>
        {
[RioCueKind.AnimationFinished] =            state => state.Finish.Raise()
        });

    private static void ApplyRioCue(RioEnemyState state, RioCue cue)
    {
        ApplyRioCueForRioCueKind[cue.Kind].Invoke(state);
    }

    /// <summary>
    /// StartUnlessPlaying keeps the current playback if the requested sequence is already running.
    /// </summary>
    private static void StartRioAnimation(
        RoomEnemyPlace place,
        RioEnemyState state,
        RioSegment segment)
    {
        state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(
            place,
            state.Playback,
            RioAnimations.StartingWith(segment));
    }

    /// <summary>
    /// Diving calls this after both horizontal and vertical hits, so either hit starts the bounce
    /// back.
    /// </summary>
    private static void ReverseRioVerticalVelocityAndBounce(RioEnemyState state)
    {
        state.Velocity = state.Velocity.ReversedY();
        state.Action = RioAction.BouncingBackToPerch;
    }

    /// <summary>
    /// Gives a sine-based speed of amplitude 1 for the given angle.
    /// </summary>
    internal static SignedEightEight HoverVelocity(TrigonometryAngle angle)
    {
        return EnemyMath.SineVelocity(angle, 1);
    }

    internal void RunRioMainAi(RoomEnemyPlace place, RioEnemyState rioEnemyState, IEnemyAiFrame frame)
    {
        RunRioMain(place, rioEnemyState, frame.Samus, frame.Level, frame.Camera);
    }

    internal static void AdvanceRioTypedAnimation(RoomEnemyPlace place, RioEnemyState rioEnemyState)
    {
        // The getter and setter lambdas let the shared animation code read and replace this Rio's
        // playback. Each cue is passed to ApplyRioCue.
        EnemyAnimationPlayback.Advance(
            place,
            rioEnemyState,
            RioAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (state, cue) =>
            {
                ApplyRioCue(state, cue);
                return null;
            });
    }
}
