/*
 * Runs the room-object step of a gameplay frame and turns its pickups and station activations into
 * message boxes that open one at a time. RunObjectPhase steps the room objects with this frame's
 * newly pressed actions and queues each pickup and station activation. It then opens the oldest
 * waiting message and spawns thrown projectiles last. Messages still queued stay in the shared
 * queue until OpenNextMessage is called again. RoomObjectMessages sends each event's consequences
 * back into this phase's message-box state and flow.
 */
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.World;

/// <summary>
/// Room-object phase of one gameplay frame, plus the message-box boundary that can close it early.
/// </summary>
internal sealed partial class RoomObjectFramePhase
{
    private readonly GameplayActionInput _playerActions;
    private readonly ControllerInputState _playerButtons;
    private readonly GameplayOptions _options;
    private readonly GameplayTimeFreeze _freeze;
    private readonly GameplayMessageBoxState _messageBox;
    private readonly MessageBoxFlow _messageBoxes;
    private readonly SamusFrameState _player;
    /// <summary>
    /// First-in, first-out queue of messages not yet opened. It lives as long as the phase, so
    /// messages left over from one frame are opened before those queued in later frames.
    /// </summary>
    private readonly Queue<WaitingMessage> _waitingMessages = new();

    internal RoomObjectFramePhase(RoomObjectFramePhaseDependencies dependencies)
    {
        _playerActions = dependencies.PlayerActions;
        _playerButtons = dependencies.PlayerButtons;
        _options = dependencies.Options;
        _freeze = dependencies.Freeze;
        _messageBox = dependencies.MessageBox;
        _messageBoxes = dependencies.MessageBoxes;
        _player = dependencies.Player;
    }

    /// <summary>
    /// Every message box starts from the current controller buttons and the configured bindings.
    /// </summary>
    private void BeginMessage(GameplayMessageId message) =>
        _messageBox.Begin(message, _playerButtons.Current, _options.ControllerBindings);

    internal static void RunRoomObjectsForDoor(RoomScope room, SamusState samus)
    {
        // While X-ray suspends objects, nothing steps and no projectiles spawn.
        if (samus.Xray.AreObjectsSuspended) return;

        // Passes GameplayAction.None, so no button press reaches the objects during the door
        // variant. Only the thrown projectiles are taken from the result.
        IReadOnlyList<RoomObjectProjectileRequest> thrown = room.RoomObjects.Untouched.Step(
            room.LevelData,
            FrameInputs(GameplayAction.None, room, samus));
        // Pending downward gate requests are applied after stepping and before spawning, the same
        // order StepRoomObjects keeps.
        EnemyRoomEffects.ApplyPendingDownwardGateProjectileRequests(EnemyRoomEffectSite.Of(room, samus));
        SpawnThrownProjectiles(thrown);
    }

    private static RoomObjectFrameInputs FrameInputs(GameplayAction newlyPressed, RoomScope room, SamusState samus) => new()
    {
        Scrolls = room.Camera.Scrolls,
        EnemyDeaths = room.Enemies.RoomStatus.EnemiesKilled,
        EnemyDeathQuota = room.Enemies.PopulationLoader.DeathQuota,
        ControllerNewInput = newlyPressed,
        CollectedItems = samus.CollectedItems,
        PowerBombExplosionActive = room.BombProjectiles.PowerBombExplosion.IsActive,
    };

    /// <summary>
    /// Leaves projectile spawning to the caller, so it can be done after message handling.
    /// </summary>
    private static RoomObjectStepOutcome StepRoomObjects(GameplayAction newlyPressed, RoomScope room, SamusState samus)
    {
        RoomObjectStepOutcome outcome = room.RoomObjects.Step(
            room.LevelData,
            FrameInputs(newlyPressed, room, samus));
        EnemyRoomEffects.ApplyPendingDownwardGateProjectileRequests(EnemyRoomEffectSite.Of(room, samus));
        return outcome;
    }

    /// <summary>
    /// Spawns thrown weapons last so room automation arms gates before touch damage.
    /// </summary>
    private static void SpawnThrownProjectiles(IReadOnlyList<RoomObjectProjectileRequest> thrown)
    {
        foreach (var request in thrown) request.Spawn();
    }

    internal void RunObjectPhase(bool deathOwnsSamus, SamusState samus, RoomScope room)
    {
        // An early return leaves the queue as it is: no new messages, nothing opened and no
        // projectiles.
        if (deathOwnsSamus || _freeze.TimeIsFrozen || samus.Xray.AreObjectsSuspended) return;
        RoomObjectStepOutcome outcome = StepRoomObjects(_playerActions.NewlyPressed, room, samus);
        RoomObjectMessages messages = new(this, samus);
        // All pickups are queued before any station activation, so within one frame each pickup
        // message opens before each station message.
        foreach (CollectiblePickupEvent pickup in outcome.Pickups)
            _waitingMessages.Enqueue(new WaitingMessage.Pickup(pickup, messages));
        foreach (StationActivationEvent stationActivation in outcome.StationActivations)
            _waitingMessages.Enqueue(new WaitingMessage.Station(stationActivation, messages));
        // Opens at most one message per call. With two pickups and one station activation, the
        // first pickup opens now and the other two wait for later OpenNextMessage calls. An empty
        // queue does nothing.
        OpenNextMessage();
        SpawnThrownProjectiles(outcome.ThrownProjectiles);
    }

    internal void OpenNextMessage()
    {
        if (_waitingMessages.TryDequeue(out WaitingMessage? next)) next.Open(this);
    }

    private abstract partial record WaitingMessage(RoomObjectMessages Opening)
    {
        internal abstract void Open(RoomObjectFramePhase phase);

        internal sealed partial record Pickup(
            CollectiblePickupEvent Event,
            RoomObjectMessages Opening) : WaitingMessage(Opening)
        {
            internal override void Open(RoomObjectFramePhase phase)
            {
                // The consequence is applied before the box begins, so beam colours or an awaited
                // suit transformation are set up first.
                Event.Consequence.Apply(Opening);
                phase.BeginMessage(Event.Message);
            }
        }

        internal sealed partial record Station(
            StationActivationEvent Event,
            RoomObjectMessages Opening) : WaitingMessage(Opening)
        {
            /// <summary>
            /// A station event opens itself through its own handler, which calls back into the
            /// RoomObjectMessages methods.
            /// </summary>
            internal override void Open(RoomObjectFramePhase phase) => Event.Open(Opening);
        }
    }

    /// <summary>
    /// Carries a room-object Samus interaction's consequences into later message boxes.
    /// </summary>
    private sealed partial class RoomObjectMessages(
        RoomObjectFramePhase phase,
        SamusState samus) : ICollectiblePickupConsequences, IStationActivationMessages
    {
        /// <summary>
        /// Uses the SamusState captured when this event was queued, not the state passed to a later
        /// frame.
        /// </summary>
        public void ShowEquippedBeamColours() =>
            SamusProjectileSystem.ShowBeamShade(phase._player.Colours, samus.EquippedBeams);

        public void AwaitSuitTransformation(SamusSuitPickupKind suit) =>
            phase._messageBoxes.Await(new MessageBoxOutcome.SuitTransformation(suit));

        public void RequestSaveConfirmation(SaveStationActivation save)
        {
            // The outcome is registered before its box begins, so the confirmation stays tied to
            // this save activation.
            phase._messageBoxes.Await(new MessageBoxOutcome.SaveConfirmation(save));
            phase.BeginMessage(GameplayMessageId.SaveConfirmation);
        }

        public void ShowSaveCompleted(SaveStationActivation save)
        {
            phase._messageBoxes.Await(new MessageBoxOutcome.SaveCompletion(save));
            phase.BeginMessage(GameplayMessageId.SaveCompleted);
        }

        public void ShowStationMessage(GameplayMessageId message) => phase.BeginMessage(message);
    }
}
