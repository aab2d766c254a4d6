/*
 * Advances one frontend session a frame at a time and exposes its state. Step takes the running
 * phase and matches it to the gameplay it needs: the frontend alone, a runtime, or a loaded room.
 * It then runs any music dispatch that comes before the phase, counts the frame, handles the menu
 * random step and dispatches the phase's own step. Afterwards it gathers the frame's audio
 * requests, advances the audio session and returns a FrontendFrame. StepCaptured wraps Step in a
 * display capture, and the host services record bundles the timing and publication services the
 * session is built with.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.World;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Core.Frontend;

/// The state behind one running frontend: its session and frame count.
/// The save data is reached through <see cref="SaveSlotStore" />, which works
/// against the session's state.
public sealed partial class SuperMetroidGame : IStateGraphNode {
    internal FrontendSession Session { get; }

    /// <summary>
    /// The new artwork is stored on the session before the runtime, maps and screen see it. The
    /// screen receives both the old and the new artwork.
    /// </summary>
    internal void BindArtwork(GameArtwork artwork) {
        Ensure.NotNull(artwork, nameof(artwork));
        GameArtwork old = Session.Artwork;
        Session.Artwork = artwork;
        Session.Runtime?.BindArtwork(artwork.Gameplay);
        // Maps are rebound only when the screen content is a different object by reference, so
        // rebinding with the same screen content leaves the save maps alone.
        if (!ReferenceEquals(old.ScreenContent, artwork.ScreenContent)) Session.saves.BindMaps(artwork.ScreenContent.Maps);
        Session.Screen?.BindArtwork(old, artwork);
    }

    /// <summary>
    /// All mutable state except the frame count lives in the session, and FrameNumber starts at
    /// zero, so the first Step reports frame 1.
    /// </summary>
    internal SuperMetroidGame(SaveSlotStore saves, GameplayAssists assists,
        SuperMetroidGameHostServices hostServices, SharedRandom random, ClipAudioLibrary audioClips, GameArtwork artwork)
        => Session = new FrontendSession(saves, assists, hostServices, random, audioClips, artwork);

    public SaveSlotStore Saves => Session.saves;

    /// Forwards the session's notice that save data may have changed.
    public event Action? SavesChanged {
        add => Session.SavesChanged += value;
        remove => Session.SavesChanged -= value;
    }

    /// Copies this game's audio session frame into <paramref name="destination" />.
    public void CopyAudioFrame(Span<short> destination) => Session.audioSession.CopyFrame(destination);

    public SuperMetroidGameState GameState => Session.GameState;
    /// <summary>
    /// Only Step changes this, by one per call, and that increment is checked, so overflow throws
    /// rather than wrapping.
    /// </summary>
    public int FrameNumber { get; private set; }

    /// The room loaded most recently, while any room is in memory.
    public RoomDefinition? GameplayActiveRoom => Session.Runtime?.Room.ActiveRoom?.Definition;

    /// The state of the room loaded most recently.
    public RoomStateSettings? GameplayActiveRoomState => Session.Runtime?.Room.ActiveRoom?.State;

    /// The door Samus last transitioned through.
    public DoorDefinition? GameplayActiveDoor => Session.Runtime?.Room.ActiveDoor;

    /// <summary>
    /// Which gamespace a phase meets this frame. Refused when the phase needs
    /// a runtime or a room and none is loaded.
    /// </summary>
    internal PhaseGameplay MatchGameplay(IGamePhase phase) {
        Ensure.NotNull(phase, nameof(phase));
        // Each need is checked only against what it requires. A Runtime need with no runtime, or a
        // LoadedRoom need whose runtime has no RoomScope, falls through to the throw.
        if (phase.Need == PhaseGameplayNeed.Frontend)
            return PhaseGameplay.Frontend.Instance;
        if (phase.Need == PhaseGameplayNeed.Runtime &&
            Session.Runtime is SuperMetroidRuntime runtime)
            return new PhaseGameplay.OfRuntime(runtime);
        // A loaded room requires both a runtime and a room scope, which are bundled together so
        // the phase gets both.
        if (phase.Need == PhaseGameplayNeed.LoadedRoom &&
            Session.Runtime is SuperMetroidRuntime inRoomRuntime &&
            inRoomRuntime.Room is { Scope: RoomScope roomScope })
            return new PhaseGameplay.InRoom(new LoadedGameplay(inRoomRuntime, roomScope));
        throw new InvalidOperationException(
            $"The {phase.Name} step runs on {phase.Need}, which the session has not loaded.");
    }

    internal FrontendFrame Step(ControllerButton controllerInput) {
        IGamePhase phase = Session.RunningPhase;
        PhaseGameplay gameplay = MatchGameplay(phase);
        GamePhaseAudio audioPolicy = phase.Audio;
        bool publishesHeldInputAfterPause = audioPolicy == GamePhaseAudio.PublishesHeldInputAfterPause;
        // Whether a message box is open is sampled before the phase steps, so a frame that opens a
        // box is handled differently from one that starts paused.
        SuperMetroidRuntime? pausedRuntime = Session.Runtime?.MessageBox.IsActive == true ? Session.Runtime : null;
        bool hudAudioWaiting = pausedRuntime is not null;
        bool rendersDoorTransition = audioPolicy == GamePhaseAudio.DoorTransition ||
            audioPolicy == GamePhaseAudio.DoorTransitionSoundsDisabled;
        bool hasWaitingDestinationLoad = Session.doorTransition.ContinuesDestinationLoad;
        bool leavesDestinationLoadRunning = Session.doorTransition.LeavesDestinationLoadRunning;
        bool runsAudioProcessing = DisplayFrameWaitContinuation.RunsAudioProcessing(PhaseIsWaitingOutDisplayFrame);
        // Music is dispatched ahead of the phase only when the frame runs audio processing, no
        // message box was open at the start, and it is not a sounds-disabled door transition still
        // waiting on a destination load. Otherwise the list is empty.
        IReadOnlyList<AudioRequest> requestsSentDuringAudioProcessing =
            runsAudioProcessing && !hudAudioWaiting &&
            !(rendersDoorTransition && audioPolicy == GamePhaseAudio.DoorTransitionSoundsDisabled &&
                hasWaitingDestinationLoad)
                ? Session.audio.AdvanceMusicDispatch()
                : [];
        // If that early dispatch switched the music data set during a door transition in a room,
        // the runtime clock is charged the load frames reported by the host service.
        if (rendersDoorTransition &&
            gameplay is PhaseGameplay.InRoom liveDoorTransition &&
            requestsSentDuringAudioProcessing.Any(request => request is AudioRequest.ChangeMusicDataSet)) {
            liveDoorTransition.Live.Runtime.Clock.CountDoorMusicLoad(Session.HostServices.DoorMusicLoadFrames);
        }

        FrameNumber = checked(FrameNumber + 1);
        Session.display.BeginUpdate(FrameNumber);
        // There is no runtime to carry Player's counter, so the global that
        // foreground gameplay would have advanced carries it instead.
        if (Session.Runtime is null) Session.frameClock.AdvanceAcceptedFrame();
        // The random step runs before the phase step and after the frame clock has advanced for a
        // session with no runtime.
        AdvanceMenuRandom(phase, gameplay);
        // Carry across which gamespace the frame runs in.
        if (Session.Runtime is not null) Session.Runtime.RunningGameState = Session.GameState;
        // Each phase interface is accepted only with its matching gameplay kind, and any other
        // pairing throws. IFrontendPhase is tested before IUnattendedPhase, so a phase
        // implementing both gets the controller input.
        switch (phase) {
            case IFrontendPhase frontend when gameplay is PhaseGameplay.Frontend:
                frontend.Step(controllerInput);
                break;
            case IUnattendedPhase unattended when gameplay is PhaseGameplay.Frontend:
                unattended.Step();
                break;
            case IRuntimePhase runtimePhase when gameplay is PhaseGameplay.OfRuntime running:
                runtimePhase.Step(controllerInput, running.Runtime);
                break;
            case IGameplayPhase gameplayPhase when gameplay is PhaseGameplay.InRoom live:
                gameplayPhase.Step(controllerInput, live.Live);
                break;
            default:
                throw new InvalidOperationException($"The {phase.Name} step has no step on {phase.Need}.");
        }
        Session.CollectFrontendAudioRequests();
        // A message box that opened during this frame's step cancels normal-priority sound
        // effects. A box that was already open at the start does not.
        if (!hudAudioWaiting && Session.Runtime?.MessageBox.IsActive == true)
            Session.audio.QueueCancelSoundEffects(SoundRequestPriority.Normal);
        bool runsUnpausedHudMusic = false;
        // One sound pass is the default when audio processing runs, except in a door transition
        // that leaves the destination load running. A box open at the start replaces this with its
        // own recorded passes, and a box opened this frame sets it to zero.
        int runsUnpausedHudSoundPasses = runsAudioProcessing &&
            !(rendersDoorTransition && leavesDestinationLoadRunning) ? 1 : 0;
        if (pausedRuntime is not null) {
            MessageBoxFrameAudio messageAudio = pausedRuntime.MessageBox.LastFrameAudio;
            runsUnpausedHudMusic = messageAudio.MusicQueuePasses != 0;
            runsUnpausedHudSoundPasses = messageAudio.SoundQueuePasses;
        } else if (Session.Runtime?.MessageBox.IsActive == true) {
            runsUnpausedHudSoundPasses = 0;
        }
        // Early-dispatch requests come first, followed by those from AdvanceFrame. For example,
        // two early requests and one frame request give three requests in that order. Sound
        // acceptance is computed from the audio session's acknowledgements and the requests
        // already sent.
        IReadOnlyList<AudioRequest> requestsSentThisFrame = requestsSentDuringAudioProcessing.Count == 0 ?
                Session.audio.AdvanceFrame(
                    Session.HostServices.SoundAcceptance.ForNextUpdate(
                        Session.audioSession.Acknowledgements, Session.audio.SentSoundRequests),
                    runsUnpausedHudMusic, runsUnpausedHudSoundPasses) :
            [
                .. requestsSentDuringAudioProcessing,
                .. Session.audio.AdvanceFrame(
                    Session.HostServices.SoundAcceptance.ForNextUpdate(
                        Session.audioSession.Acknowledgements, Session.audio.SentSoundRequests),
                    runsUnpausedHudMusic, runsUnpausedHudSoundPasses),
            ];
        // The audio session is advanced once per Step with every request sent this frame, and its
        // events are returned with the frame.
        AudioFrameEvents audioEvents = new AudioFrameEvents(Session.audioSession.Advance(requestsSentThisFrame));
        // For this audio policy with a room loaded, held input is published after the frame's
        // audio has been advanced.
        if (publishesHeldInputAfterPause && gameplay is PhaseGameplay.InRoom liveAfterPause) {
            SuperMetroidRuntime runtime = liveAfterPause.Live.Runtime;
            runtime.Player.Samus.InputSnapshot.PublishHeldInput(runtime.PlayerActions.Current);
        }
        return new FrontendFrame(Session.GameState, PhaseName, FrameNumber, audioEvents);
    }

    /// <summary>
    /// This reports the current state without stepping and always carries an empty set of audio
    /// events.
    /// </summary>
    public FrontendFrame CurrentFrame => new(Session.GameState, PhaseName, FrameNumber, new AudioFrameEvents([]));
    private string PhaseName => Session.RunningPhase.Name;
    public DisplayPacket GetRetainedDisplay() => Session.display.Retained();

    /// <summary>
    /// The finally block ends the capture even when Step throws. CompleteCapture runs only when
    /// Step succeeds.
    /// </summary>
    public CapturedFrontendFrame StepCaptured(ControllerButton controllerInput) {
        Session.display.BeginCapture();
        try {
            FrontendFrame frame = Step(controllerInput);
            return new CapturedFrontendFrame(
                frame, Session.display.CompleteCapture());
        } finally {
            Session.display.EndCapture();
        }
    }

    /// Captures where the frontend is and, while a runtime is loaded,
    /// Samus's state in the gameplay frame loop.
    public GameplaySnapshot CaptureGameplaySnapshot() {
        SuperMetroidRuntime? runtime = Session.Runtime;
        // Samus is null when there is no runtime or its player has no Samus state. Inside that
        // branch the pattern has proven the runtime non-null, which is why runtime! holds.
        GameplaySnapshot snapshot = new GameplaySnapshot {
            FrameNumber = FrameNumber,
            GameState = Session.GameState,
            Room = GameplayActiveRoom?.Name,
            RoomState = GameplayActiveRoomState?.Name,
            Door = GameplayActiveDoor?.Name,
            Samus = runtime?.Player is { Samus: SamusState samus } ? new SamusSnapshot {
            Pose = samus.Pose,
            AnimationFrame = samus.AnimationFrameName,
            AnimationFramesRemaining = samus.AnimationFrameTimer.RemainingFrames,
            Position = samus.Position.Whole,
            HeldActions = runtime!.PlayerActions.Current,
            NewlyPressedActions = runtime.PlayerActions.NewlyPressed,
            InputLocked = samus.Control.InputLocked,
            DrainedPhase = samus.Drained.Phase,
            DrainedGetUp = samus.Drained.GetUpCheck,
            EscapeTimer = runtime.EscapeTimer.Phase,
            Fx = samus.LiquidPhysics.FxType,
            Medium = samus.LiquidPhysics.MediumLastEntered,
            WaterSurfaceY = samus.LiquidPhysics.WaterSurfaceY,
            LavaAcidSurfaceY = samus.LiquidPhysics.LavaAcidSurfaceY,
        } : null,
        };
        return snapshot;
    }

    /// <summary>
    /// The assists reach a loaded runtime before the session records them.
    /// </summary>
    public void ApplyAssists(GameplayAssists assists) {
        Ensure.NotNull(assists, nameof(assists));
        Session.Runtime?.ApplyAssists(assists);
        Session.Assists = assists;
    }

    internal bool PhaseIsWaitingOutDisplayFrame => Session.RunningPhase.IsWaitingOutDisplayFrame;

    /// The frontend advance pass's random draw and its reset, each only for
    /// the menu states that issue it.
    ///
    /// Reseeding happens before the draw, so the first menu frame reads the
    /// re-seeded sequence.
    internal void AdvanceMenuRandom(IGamePhase phase, PhaseGameplay gameplay) {
        Ensure.NotNull(phase, nameof(phase));
        // An unknown value throws. A LiquidWaveAndStatueDescentThenAdvance step with no loaded
        // room also throws, because it matches neither its guarded case nor the bare cases below.
        switch (phase.RandomStep) {
            // The power-on seed, the frame clock reset and the cleared camera fractions all happen
            // before the single draw, so that draw comes from the fresh sequence.
            case PhaseRandomStep.Reseed:
                Session.Random.SeedPowerOn();
                Session.frameClock.Reset();
                Session.cameraFractions.Clear();
                Session.Random.Generate();
                break;
            case PhaseRandomStep.LiquidWaveAndStatueDescentThenAdvance when gameplay is PhaseGameplay.InRoom live:
                live.Live.Runtime.DoorTransition.AdvanceEffectsAndRandom(live.Live.Room, live.Live.Runtime.Player.Samus);
                break;
            // Advance draws only when DrawsRandom allows it for the waiting state. Otherwise it
            // falls to the bare Advance case, which draws nothing.
            case PhaseRandomStep.Advance when DisplayFrameWaitContinuation.DrawsRandom(PhaseIsWaitingOutDisplayFrame):
                Session.Random.Generate();
                break;
            case PhaseRandomStep.RuntimeOwned:
            // A overwait audio-only frame runs no game logic (its source
            // returns from the threaded loop before its own draw site), and
            // neither does a poll frame blocked at the display barrier.
            // Either way the advance pass's draw is attached to frame logic,
            // so a collapsed audio frame draws nothing.
            case PhaseRandomStep.Advance:
                break;
            default:
                throw new InvalidOperationException($"Undefined {nameof(PhaseRandomStep)} {phase.RandomStep} on {phase.Need}.");
        }
    }
}

/// The services one <see cref="SuperMetroidGame" /> uses to pass a frame.
/// <see cref="Default" /> loads instantly and captures gameplay frames.
internal sealed partial record SuperMetroidGameHostServices(
    IDoorMusicLoadFrames DoorMusicLoadFrames,
    IRoomLoadProgress RoomLoadProgress,
    ISoundAcceptanceTiming<SoundEffectLibrary, SoundEffectId> SoundAcceptance,
    IGameplayFramePublication GameplayFrames) : IStateGraphNode {
    /// <summary>
    /// Default uses instant door music loading, instant room loading, clocked sound acceptance and
    /// captured gameplay frames.
    /// </summary>
    public static SuperMetroidGameHostServices Default { get; } = new(
        InstantDoorMusicLoad.Instance, InstantRoomLoad.Instance,
        ClockedSoundAcceptance<SoundEffectLibrary, SoundEffectId>.Instance,
        CapturedGameplayFrames.Instance);
}
