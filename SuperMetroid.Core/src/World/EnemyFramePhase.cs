/*
 * Runs the enemy part of a frame and feeds what the enemies report back into the rest of the game.
 * PrepareEnemyFrame forwards a pending elevator-stand door contact and zeroes Samus's extra
 * displacement. RunEnemyUpdatePhase then steps the room's enemies with a snapshot of camera,
 * input, clock, freeze and Samus state. After that it acts on the returned result, touching room
 * effects, glows, Samus colours and poses, the camera and foreground scroll, the liquid overlay,
 * bombs and the elevator. The constructor keeps the dependencies in fields that both methods
 * share.
 */
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.World;

internal sealed partial class EnemyFramePhase
{
    private readonly BackgroundScrollState _backgroundScroll;
    private readonly GameplayActionInput _playerActions;
    private readonly EnemyRoomEffects _enemyRoomEffects;
    private readonly GameplayTimeFreeze _freeze;
    private readonly FrameClock _clock;
    private readonly SamusFrameState _player;

    internal EnemyFramePhase(EnemyFramePhaseDependencies dependencies)
    {
        _backgroundScroll = dependencies.BackgroundScroll;
        _playerActions = dependencies.PlayerActions;
        _enemyRoomEffects = dependencies.EnemyRoomEffects;
        _freeze = dependencies.Freeze;
        _clock = dependencies.Clock;
        _player = dependencies.Player;
    }

    internal static void PrepareEnemyFrame(RoomScope room, SamusState samus)
    {
        if (room.RoomObjects.DoorContacts.ElevatorStand.Take())
            room.Enemies.Elevator.PublishElevatorDoorContact();
        // Zeroed before enemies run, so the displacement Samus carries only reflects what this
        // frame's enemy pass sets.
        samus.Kinematics.ExtraDisplacement = SuperMetroid.Core.Spatial.FixedVector<SuperMetroid.Core.Spatial.RoomPixels>.Zero;
    }

    internal EnemyFrameResult RunEnemyUpdatePhase(
        EnemyProcessingList processingList,
        SamusScrollCheckpoint samusPreviousPositionCheckpoint,
        RoomScope room,
        SamusState samus)
    {
        // Read before stepping so the check further down can spot the beam turning on during this
        // enemy pass.
        var hyperBeamWasEnabled = samus.HyperBeamEnabled;
        // The list is rebuilt from the camera position only in Single mode; otherwise the existing
        // list is stepped as it is.
        if (processingList == EnemyProcessingList.Single)
            room.Enemies.PrepareEnemyProcessingList(room.Camera.PixelPosition);
        var result = room.Enemies.StepFrame(new RoomEnemyFrame
        {
            Camera = room.Camera.PixelPosition,
            TimeIsFrozen = _freeze.TimeIsFrozen,
            Samus = samus,
            SamusColours = _player.Colours,
            NewlyPressedControllerInput = _playerActions.NewlyPressed,
            Level = room.LevelData,
            ControllerInput = _playerActions.Current,
            SamusProjectiles = room.Projectiles,
            ShortCounter = _clock.ShortCounter,
            SamusBombs = room.BombProjectiles,
            FrameCounter = _clock.Counter,
            SamusPreviousPositionCheckpoint = samusPreviousPositionCheckpoint,
        });
        // Both calls act on the same site, built after the step so it reflects the post-enemy room
        // and Samus state.
        var roomEffectSite = EnemyRoomEffectSite.Of(room, samus);
        _enemyRoomEffects.ApplyEnemyRequestedRoomEffects(result, roomEffectSite);
        EnemyRoomEffects.StartEnemyGlows(result, roomEffectSite);
        // The shade is shown only on the off-to-on change, not on every frame the beam stays
        // enabled.
        if (!hyperBeamWasEnabled && samus.HyperBeamEnabled)
            SamusProjectileSystem.ShowBeamShade(_player.Colours, samus.EquippedBeams);
        // Kept in a variable because it drives both the pose and shade handling here and the bomb
        // reset further down.
        var elevatorDepartureStarted = result.Reports(new ElevatorEvent(ElevatorFrameEvent.DepartureStarted));
        if (elevatorDepartureStarted)
        {
            _player.ClearProspectivePoses();
            SamusSuitShade.Show(_player.Colours, samus.EquippedItems);
        }
        if (result.Has<PoseRequestsDiscarded>()) _player.ClearProspectivePoses();
        // After-pass steps are skipped while time is frozen, but the pass scenes below still step
        // every frame.
        if (!_freeze.TimeIsFrozen)
        {
            foreach (var afterPass in room.Enemies.AfterPass)
                afterPass.StepAfterEnemyPass();
        }
        if (result.Has<CeresEscapeStarted>()) _enemyRoomEffects.StartCeresEscape();
        // Writes are applied in order, so with several writes the last one sets both the camera X
        // and the foreground X.
        foreach (var cameraWrite in result.All<EnemyCameraXWrite>())
        {
            var cameraX = cameraWrite.CameraX;
            room.Camera.SetCameraXFromEnemyAi(cameraX);
            _backgroundScroll.ForegroundPosition = _backgroundScroll.ForegroundPosition.WithX(cameraX);
        }
        if (result.Has<LiquidSurfaceStilled>())
            room.FxOverlay.StopLiquidMotion();
        if (elevatorDepartureStarted) room.BombProjectiles.Reset();
        foreach (var passScene in room.Enemies.PassScenes)
            passScene.StepWithEnemyPass();
        // Taken after the enemy step, so Samus collides with the bodies as they stand this frame.
        samus.Kinematics.InteractiveEnemies = room.Enemies.InteractiveCollisionBodies;
        // Because of the else-if, a frame reporting both events runs only the entry branch.
        if (result.Reports(new GunshipEvent(GunshipFrameEvent.EntryStarted)))
        {
            SamusSuitShade.Show(_player.Colours, samus.EquippedItems);
            room.Enemies.Elevator.ResetStatus();
        }
        else if (result.Reports(new GunshipEvent(GunshipFrameEvent.LandingCompleted)))
        {
            _player.GroundedSamusMovementEnabled = true;
        }
        return result;
    }
}
