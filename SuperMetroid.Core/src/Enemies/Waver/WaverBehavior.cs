/*
 * Runs the Waver's behaviour: it creates entities, sets up state from spawn settings, and moves
 * the enemy on each AI frame. Each frame moves it horizontally at the speed for its facing and
 * turns it around when that move returns true. Otherwise it moves it vertically by an offset
 * derived from its angle, and the angle either advances by a fixed step or jumps half a turn.
 * Action follows the animation: SetWaverAnimation sets it from the chosen segment, the spin's
 * final cue sets SpinFinished during AdvanceWaverTypedAnimation, and the next RunWaverMain
 * switches back to steady.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Waver;

internal sealed partial class WaverBehavior : IEnemySpecies,
    IEnemySpawnFactory<WaverSpawnSettings>,
    IEnemyEntityFactory
{
    private readonly EnemyTerrain _terrain;
    /// <summary>
    /// Built lazily by ApplyWaverCueForWaverCueKind and shared by every instance.
    /// </summary>
    private static IdentityTable<WaverCueKind, Action<WaverEnemyState>> _applyWaverCueForWaverCueKind;

    public EnemyOccupant Create(RoomEnemyOccupant occupant, WaverSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new WaverEntity(this, occupant, place, common, settings));
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Waver];

    internal WaverBehavior(EnemyTerrain terrain)
    {
        _terrain = terrain;
    }

    /// <summary>
    /// Only FinishSpin has an entry, and it marks the spin as finished so that RunWaverMain can
    /// pick a steady segment.
    /// </summary>
    private static IdentityTable<WaverCueKind, Action<WaverEnemyState>> ApplyWaverCueForWaverCueKind =>
        _applyWaverCueForWaverCueKind ??= new(new Dictionary<WaverCueKind, Action<WaverEnemyState>>
        {
            [WaverCueKind.FinishSpin] = static state => state.Action = WaverAction.SpinFinished
        });
    private static void ApplyWaverCue(WaverEnemyState state, WaverCue cue) => ApplyWaverCueForWaverCueKind[cue.Kind](state);

    internal static WaverEnemyState InitializeWaver(WaverSpawnSettings waverSpawnSettings, RoomEnemyPlace place)
    {
        HorizontalDirection facing = waverSpawnSettings.Facing;
        WaverEnemyState setup = new()
        {
            Facing = facing,
            Angle = RotationAngle.Zero,
            Action = WaverAction.Gliding
        };
        // Playback is given a starting value first, because SetWaverAnimation passes the current
        // Playback to StartUnlessPlaying.
        setup.Playback = new(WaverAnimations.StartingWith(WaverSegment.SteadyFacingLeft), AnimationPlace.StartOfAnimation);
        SetWaverAnimation(place, setup, WaverAnimationChoices.Steady(setup.Facing));
        return setup;
    }

    private void RunWaverMain(RoomEnemyPlace place, WaverEnemyState state, RoomLevelData level)
    {
        // Read before any movement, because every SetWaverAnimation call below overwrites Action
        // with Spinning or Gliding.
        bool hasFinishedSpin = state.Action == WaverAction.SpinFinished;
        SignedSixteenSixteen xVelocity = state.XVelocity;
        // When this returns true, the facing flips and the vertical step is skipped, so Angle
        // stays unchanged on that frame.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, xVelocity))
        {
            state.Facing = state.Facing == HorizontalDirection.Left ? HorizontalDirection.Right : HorizontalDirection.Left;
            SetWaverAnimation(place, state, WaverAnimationChoices.Steady(state.Facing));
        }
        else
        {
            int wholePixels = EnemyMath.CircleNegativeSinePixels(state.Angle.ToTrigonometryAngle(), 4);
            if (_terrain.MoveEnemyVertically(level, place, SignedSixteenSixteen.FromWholePixels(wholePixels)))
            {
                // When the vertical move returns true, Angle is shifted by half a turn instead of
                // the usual step.
                state.ReflectWave();
            }
            else
            {
                state.AdvanceWave();
            }
        }

        // Checked after the angle update, so the spin segment starts on the frame when the new
        // angle reaches the spin place.
        if (state.Angle.ToTrigonometryAngle().IntoHalfTurn == WaverMotionDefinitions.SpinPlaceInHalfTurn)
        {
            SetWaverAnimation(place, state, WaverAnimationChoices.Spinning(state.Facing));
        }

        // Runs last, so a spin that finished on the previous frame gives way to the steady segment
        // even if the spin check above just fired.
        if (hasFinishedSpin)
        {
            SetWaverAnimation(place, state, WaverAnimationChoices.Steady(state.Facing));
        }
    }

    internal static void SetWaverAnimation(RoomEnemyPlace place, WaverEnemyState state, WaverSegment segment)
    {
        state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(
            place,
            state.Playback,
            WaverAnimations.StartingWith(segment));
        // Action always matches the segment passed in, whether or not StartUnlessPlaying actually
        // restarted playback.
        state.Action = WaverAnimationChoices.IsSpin(segment) ? WaverAction.Spinning : WaverAction.Gliding;
    }

    internal void RunWaverMainAi(RoomEnemyPlace place, WaverEnemyState waverEnemyState, IEnemyAiFrame frame)
    {
        RunWaverMain(place, waverEnemyState, frame.Level);
    }

    /// <summary>
    /// Cue beats reached while advancing are sent to ApplyWaverCue; the callback returns null in
    /// every case.
    /// </summary>
    internal static void AdvanceWaverTypedAnimation(RoomEnemyPlace place, WaverEnemyState waverEnemyState)
    {
        EnemyAnimationPlayback.Advance(place,
            waverEnemyState,
            WaverAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (state, cue) =>
            {
                ApplyWaverCue(state, cue);
                return null;
            });
    }
}
