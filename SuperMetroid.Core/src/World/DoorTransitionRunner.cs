using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.World;

public static partial class DoorTransitionColourDefinitions
{
    public const int FadeLastStep = 13;
}

/// <summary>
/// Runs the per-frame work of a door transition's wait phases: the accepted frame, the
/// room effects and random number, and the drawing of enemies and Samus.
/// </summary>
internal sealed partial class DoorTransitionRunner : IStateGraphNode
{
    /// <summary>
    /// Mutable door passage facts. Its members mutate in place; do not replace the object.
    /// </summary>
    internal DoorPassage Passage { get; } = new();
    private readonly GameplayActorDrawing _actorDrawing;
    private readonly GameplayDisplayState _display;
    private readonly EnemyFramePhase _enemyPhase;
    private readonly LiquidWaveAndStatueDescent _liquidWaveAndStatueDescent;
    private readonly FrameClock _clock;
    private readonly AcceptedFrameBoundary _frameBoundary;
    private readonly SpriteFrameBuffer _sprites;
    private readonly SharedGameState _system;
    private readonly GameplayTimeFreeze _freeze;
    internal DoorTransitionRunner(DoorTransitionRunnerDependencies dependencies)
    {
        _actorDrawing = dependencies.ActorDrawing;
        _display = dependencies.Display;
        _enemyPhase = dependencies.EnemyPhase;
        _liquidWaveAndStatueDescent = dependencies.LiquidWaveAndStatueDescent;
        _clock = dependencies.Clock;
        _frameBoundary = dependencies.FrameBoundary;
        _sprites = dependencies.Sprites;
        _system = dependencies.System;
        _freeze = dependencies.Freeze;
    }

    /// <summary>
    /// One door-sound wait frame: the wait opening, then the actors drawn with enemy
    /// projectiles held.
    /// </summary>
    public void RunDoorSoundWaitFrame(ControllerButton controllerInput,
        RoomScope room, SamusState samus)
    {
        // The opening runs first, so the drawing below sees this frame's input, effects and random
        // number. Enemy projectiles stay held for the whole door-sound wait.
        RunDoorWaitOpening(controllerInput, room, samus);
        DrawDoorTransitionActors(DoorTransitionEnemyProjectiles.Held, room, samus);
    }

    /// <summary>
    /// Begins an accepted frame with the controller input, advances the room effects and
    /// the random number, then steps the effect display.
    /// </summary>
    public void RunDoorWaitOpening(ControllerButton controllerInput,
        RoomScope room, SamusState samus)
    {
        // The accepted frame is begun before anything advances, so the effects and random step
        // belong to this frame's input.
        _frameBoundary.BeginAcceptedFrame(controllerInput);
        AdvanceEffectsAndRandom(room, samus);
        StepEffectDisplay(room);
    }

    /// <summary>
    /// Steps the room's effect display during a door, honouring a time freeze.
    /// </summary>
    internal void StepEffectDisplay(RoomScope room)
    {
        // A null room is rejected before stepping. The freeze flag is passed through instead of
        // skipping the call.
        Ensure.NotNull(room, nameof(room))
            .StepEffectDisplayDuringDoor(_freeze.TimeIsFrozen);
    }

    /// <summary>
    /// One actor-drawing pass of a wait phase: the enemy-update phase, enemy projectiles
    /// when requested, the gameplay actors, then Samus unless an elevator is active.
    /// </summary>
    internal void DrawDoorTransitionActors(DoorTransitionEnemyProjectiles enemyProjectiles,
        RoomScope room, SamusState samus)
    {
        // Every sprite drawn between this and FinalizeFrame lands in the same frame.
        _sprites.BeginFrame();
        _enemyPhase.RunEnemyUpdatePhase(
            EnemyProcessingList.Unprepared, room.Camera.PreviousSamusPoint, room, samus);
        if (enemyProjectiles == DoorTransitionEnemyProjectiles.Run)
            RunEnemyProjectiles(room, samus);
        // Samus's colour effects are held through the transition.
        _actorDrawing.DrawGameplayActors(room, samus, SamusDrawOwner.Gameplay, SamusColourEffects.Hold, deathStep: null);
        // Samus is drawn here only while no elevator is carrying her.
        if (room.Enemies.Elevator.ElevatorStatus == ElevatorActorStatus.Inactive)
            samus.Presentation.DrawWithoutFlicker(
                samus, _sprites, room.Camera.PixelPosition, _display.ActiveTurningFloor);
        _sprites.FinalizeFrame();
    }

    /// <summary>Advances enemy projectiles unless the X-ray scope suspends them.</summary>
    internal void RunEnemyProjectiles(RoomScope room, SamusState samus)
    {
        // While the X-ray scope suspends them, projectile animations do not advance at all.
        if (samus.Xray.AreEnemyProjectilesSuspended)
            return;
        room.Enemies.AdvanceEnemyProjectileAnimations(room.LevelData, samus,
            room.Camera.PixelPosition, _clock.ShortCounter,
            room.BombProjectiles, _clock.Counter);
    }

    /// <summary>
    /// Advances the liquid waves and statue descent when they run this update, then the
    /// random number.
    /// </summary>
    internal void AdvanceEffectsAndRandom(RoomScope room, SamusState samus)
    {
        if (_liquidWaveAndStatueDescent.RunsThisUpdate)
        {
            _liquidWaveAndStatueDescent.Advance(room.RoomObjects, room);
            // Liquid physics is reconfigured only on updates where the waves ran, and only for
            // moving liquid.
            if (room.FxOverlay.HasMovingLiquid)
                samus.LiquidPhysics.ConfigureFor(room.FxOverlay);
        }
        // The random number steps on every call, whether or not the effects ran, so it keeps
        // advancing once per wait frame.
        _system.NextRandom();
    }
}
