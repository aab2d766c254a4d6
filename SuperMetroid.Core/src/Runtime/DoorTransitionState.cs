/*
 * Runs a door transition one frame per Step call as a stage machine. Enter records the door and
 * the stage it replaced. Begin locks out the player, starts the fade-out and creates the ordinary
 * stage. Before the destination exists, StepToDestination moves from the sound wait through
 * fade-out, camera alignment and placement to the room load; that load replaces the stage with an
 * opening stage. StepScrollingIn then runs the door-opening scroll, the music wait and the fade-in
 * until the stage is complete. The stage field is the only state, and calls must go Enter, then
 * Begin, then Step.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Runtime;

internal sealed partial class DoorTransitionState : IStateGraphNode {
    /// <summary>
    /// Starts inactive and is replaced whole when the transition moves between stages, while phases
    /// inside a stage advance through that stage's own Enter.
    /// </summary>
    private DoorTransitionStage stage = DoorTransitionStage.Inactive;

    public DoorTransitionPhase Phase => stage.Phase;

    /// <summary>
    /// True only while the stage is an ordinary or opening transition, and Enter refuses to run
    /// while it holds.
    /// </summary>
    internal bool IsActive => stage is OrdinaryDoorTransition or OpeningDoorTransition;

    /// <summary>
    /// Covers the first two phases of the opening stage, after LoadDestinationRoom has swapped the
    /// ordinary stage out.
    /// </summary>
    public bool ContinuesDestinationLoad => Phase is
        DoorTransitionPhase.Running.WaitForDoorOpeningScroll or
        DoorTransitionPhase.Running.AlignSamusWithDoorway;

    /// <summary>
    /// Overlaps ContinuesDestinationLoad by one phase, taking the last ordinary phase, which begins
    /// the scroll, in place of the alignment phase.
    /// </summary>
    public bool LeavesDestinationLoadRunning => Phase is
        DoorTransitionPhase.Running.LoadDestinationRoom or
        DoorTransitionPhase.Running.WaitForDoorOpeningScroll;

    public void Enter(DoorDefinition door) {
        Ensure.NotNull(door, nameof(door));
        if (IsActive) throw new InvalidOperationException("A door transition is already active.");
        // If an entry is already pending, its EnteredFrom is kept, so a second Enter before Begin
        // swaps only the door: Inactive, then Enter(a) gives DoorEntered(a, Inactive), then
        // Enter(b) gives DoorEntered(b, Inactive).
        stage = new DoorTransitionStage.DoorEntered(door, stage is DoorTransitionStage.DoorEntered entered ? entered.EnteredFrom : stage);
    }

    public void Begin(SuperMetroidRuntime runtime, RoomScope loaded) {
        Ensure.NotNull(runtime, nameof(runtime));
        // Begin only follows Enter, and the message tells a running transition apart from one that
        // was never entered.
        if (stage is not DoorTransitionStage.DoorEntered entryStage) throw new InvalidOperationException(IsActive ? "A door transition is already active." : "A door transition goes through the door the game entered it with.");
        var door = entryStage.Door;
        var samus = runtime.Player.Samus;
        runtime.Hud.EnableMinimapAfterDoorEntry();
        samus.Control.LockOutPlayer();
        runtime.DoorTransition.Passage.Start();
        // Both rooms' isolation flags are fixed here, and the Samus position taken now is
        // overwritten later in MoveToDoorScrollStart.
        var transition = new OrdinaryDoorTransition(
            door,
            loaded.Room.UsesIsolatedDoorTransition,
            runtime.RoomLoader.DestinationUsesIsolatedDoorTransition(door),
            samus.Position,
            new GradualFadeSteps(13, runtime.FadeStepCount));
        // commonRooms is true only when neither room uses an isolated transition; the fade-step
        // object passed here is the one stepped later in FadeOutSourceRoom.
        runtime.DoorFade.FadeOut(transition.FadeSteps, commonRooms: !transition.SourceIsolated && !transition.DestinationIsolated);
        // Assigned only after the setup calls return, so a throw before this point leaves the
        // door-entered stage in place.
        stage = transition;
    }

    public void Step(SuperMetroidRuntime runtime, RoomScope loaded, AudioQueues audio, ControllerButton controllerInput, IRoomLoadProgress loaderProgress) {
        Ensure.NotNull(runtime, nameof(runtime));
        Ensure.NotNull(audio, nameof(audio));
        Ensure.NotNull(loaderProgress, nameof(loaderProgress));
        // Checks the same stage types as IsActive, so a door that was entered but not begun is
        // rejected.
        if (stage is not (OrdinaryDoorTransition or OpeningDoorTransition)) throw new InvalidOperationException("Door transition has not begun.");
        var samus = runtime.Player.Samus;
        var haze = loaded.CeresHaze;
        // The haze steps before the phase's own work and uses the phase held at the start of the
        // call, so the frame that enters FadeInDestinationRoom still takes the plain Step; a null
        // haze is skipped.
        if (stage.Phase is DoorTransitionPhase.Running.FadeInDestinationRoom) haze?.StepWhileRoomFadesIn();
        else if (stage.Phase is DoorTransitionPhase.Running.FadeOutSourceRoom) haze?.StepWhileRoomFadesOut();
        else haze?.Step();

        // Exactly one phase's frame runs per call, and a phase change takes effect on the next
        // call.
        switch (stage) {
            case OpeningDoorTransition transition:
                StepScrollingIn(transition, runtime, loaded, audio, controllerInput, loaderProgress, samus);
                break;
            case OrdinaryDoorTransition transition:
                StepToDestination(transition, runtime, loaded, audio, controllerInput, loaderProgress, samus);
                break;
            default: throw new InvalidOperationException($"Undefined {nameof(DoorTransitionStage)} {stage}.");
        }
    }

    /// <summary>
    /// Each case does one frame of work and then either enters the next phase or breaks without
    /// entering, which repeats the same phase on the next call.
    /// </summary>
    private void StepToDestination(OrdinaryDoorTransition transition, SuperMetroidRuntime runtime, RoomScope loaded, AudioQueues audio, ControllerButton controllerInput, IRoomLoadProgress loaderProgress, SamusState samus) {
        switch (transition.RunningPhase) {
            case DoorTransitionPhase.Running.WaitForSoundQueues:
                runtime.DoorTransition.RunDoorSoundWaitFrame(controllerInput, loaded, samus);
                // The sound-wait frame runs on every call, and the phase holds until no sounds are
                // queued.
                if (audio.HasQueuedSounds) break;
                transition.Enter(new DoorTransitionPhase.Running.FadeOutSourceRoom());
                break;
            case DoorTransitionPhase.Running.FadeOutSourceRoom:
                runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                runtime.DoorTransition.StepEffectDisplay(loaded);
                // Step reports the end of the fade-out. On that frame the screen is darkened and a
                // sprite frame is begun and finalized with nothing drawn between. On every earlier
                // frame the actors are drawn with enemy projectiles held.
                if (transition.FadeSteps.Step()) {
                    runtime.DoorFade.Darken();
                    runtime.Sprites.BeginFrame();
                    runtime.Sprites.FinalizeFrame();
                    transition.Enter(new DoorTransitionPhase.Running.BeginDoorDisplay());
                } else runtime.DoorTransition.DrawDoorTransitionActors(DoorTransitionEnemyProjectiles.Held, loaded, samus);
                break;
            case DoorTransitionPhase.Running.BeginDoorDisplay:
                runtime.RunBlankGameplayFrame(controllerInput);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                // Paused here and resumed in LoadDestinationRoom once the load returns.
                runtime.LiquidWaveAndStatueDescentOrder.StopForDoorLoading();
                runtime.RoomLoader.BeginDoorTransitionDisplay(transition.SourceIsolated, transition.DestinationIsolated);
                transition.Enter(new DoorTransitionPhase.Running.AlignSourceCamera());
                break;
            case DoorTransitionPhase.Running.AlignSourceCamera:
                runtime.RunBlankGameplayFrame(controllerInput);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                // Repeats each call until the alignment call returns true, then arms a countdown
                // of two for the next phase.
                if (!runtime.RoomLoader.AlignDoorCameraOnePixel(transition.Door, loaded)) break;
                transition.DestinationSetupWait = UpdateCountdown.Lasting(2);
                transition.Enter(new DoorTransitionPhase.Running.DestinationSetupWait());
                break;
            case DoorTransitionPhase.Running.DestinationSetupWait:
                runtime.RunBlankGameplayFrame(controllerInput);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                // Holds until the countdown armed in AlignSourceCamera reports done.
                if (!transition.DestinationSetupWait.Count()) break;
                transition.Enter(new DoorTransitionPhase.Running.MoveToDoorScrollStart());
                break;
            case DoorTransitionPhase.Running.MoveToDoorScrollStart:
                runtime.RunBlankGameplayFrame(controllerInput);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                // Recorded before the setup movement is applied; this is the source position later
                // passed to the load and the scroll.
                transition.SourceSamus = samus.Position;
                runtime.RoomLoader.ApplyDoorScrollingSetupMovement(transition.Door, loaded);
                transition.Enter(new DoorTransitionPhase.Running.PlaceSamusInDestination());
                break;
            case DoorTransitionPhase.Running.PlaceSamusInDestination:
                runtime.RunBlankGameplayFrame(controllerInput);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                runtime.RoomLoader.PlaceSamusForDestinationLoading(transition.Door, loaded);
                transition.Enter(new DoorTransitionPhase.Running.LoadDestinationRoom());
                break;
            case DoorTransitionPhase.Running.LoadDestinationRoom:
                runtime.RunBlankGameplayFrame(controllerInput);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                // The loaded argument here is still the source room, and the destination returned
                // by the load is what the scroll setup uses.
                var load = runtime.RoomLoader.LoadPendingDoorDestinationForTransition(transition.Door, transition.SourceSamus, loaded);
                var sourceView = load.SourceView;
                var destination = load.Destination;
                runtime.LiquidWaveAndStatueDescentOrder.ResumeAfterRoomLoad();
                var scroll = runtime.RoomLoader.BeginDoorOpeningScroll(transition.Door, transition.SourceSamus, sourceView, loaderProgress, 1, destination);
                // The scroll is stepped once on the frame it begins, so the opening stage starts
                // with one step already taken.
                runtime.RoomLoader.StepDoorOpeningScroll(scroll, loaderProgress, destination);
                // With icon cancel on, the HUD selection resets to the beam on arrival and any
                // auto-cancelled item is cleared.
                if (runtime.Options.IconCancelEnabled) {
                    samus.SelectedHudItem = HudItem.Beam;
                    samus.AutoCancelledItem = null;
                }
                // A fresh fade with the same parameters as the fade-out drives the fade-in. It is
                // handed to the opening stage so that DoorOpened and FadeInDestinationRoom use
                // this same object.
                var fade = new GradualFadeSteps(13, runtime.FadeStepCount);
                runtime.DoorFade.FadeIn(fade);
                // Replacing the stage ends the ordinary transition, and the next Step dispatches
                // to StepScrollingIn.
                stage = new OpeningDoorTransition(scroll, fade);
                break;
            default: throw new InvalidOperationException($"Door transition phase {transition.Phase} does not run before the destination loads.");
        }
    }

    /// <summary>
    /// Runs the phases that follow the destination load, one frame per call, until the stage is set
    /// to Complete.
    /// </summary>
    private void StepScrollingIn(OpeningDoorTransition transition, SuperMetroidRuntime runtime, RoomScope loaded, AudioQueues audio, ControllerButton controllerInput, IRoomLoadProgress loaderProgress, SamusState samus) {
        switch (transition.RunningPhase) {
            case DoorTransitionPhase.Running.WaitForDoorOpeningScroll:
                BeginDestinationFrame(runtime, loaded, controllerInput, blank: true);
                // Steps the scroll once per call until it reports finished; only then do the
                // completion visor, the door-opened fade and the room objects run.
                if (!runtime.RoomLoader.StepDoorOpeningScroll(transition.Scroll, loaderProgress, loaded)) break;
                runtime.Player.Colours.ShowVisor(SamusShades.DoorCompletionVisor);
                runtime.DoorFade.DoorOpened(transition.FadeSteps);
                RoomObjectFramePhase.RunRoomObjectsForDoor(loaded, samus);
                transition.Enter(new DoorTransitionPhase.Running.AlignSamusWithDoorway());
                break;
            case DoorTransitionPhase.Running.AlignSamusWithDoorway:
                BeginDestinationFrame(runtime, loaded, controllerInput, blank: true);
                runtime.RoomLoader.AlignSamusAfterDoorLoading(transition.Scroll);
                transition.Enter(new DoorTransitionPhase.Running.StepDestinationBlockAnimations());
                break;
            case DoorTransitionPhase.Running.StepDestinationBlockAnimations:
                BeginDestinationFrame(runtime, loaded, controllerInput, blank: true);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                runtime.DoorTransition.StepEffectDisplay(loaded);
                loaded.StepAnimatedTilesDuringDoor(samus, runtime.System);
                transition.Enter(new DoorTransitionPhase.Running.WaitForMusicQueue());
                break;
            case DoorTransitionPhase.Running.WaitForMusicQueue:
                BeginDestinationFrame(runtime, loaded, controllerInput, blank: true);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                runtime.DoorTransition.StepEffectDisplay(loaded);
                // Holds while music is still queued; on the frame it moves on, it queues the
                // destination room's track unless the attract demo is running.
                if (audio.HasQueuedMusic) break;
                transition.Enter(new DoorTransitionPhase.Running.FinishDoorOpeningScroll());
                if (!runtime.AttractDemo.IsAttractDemo) audio.QueueRoomMusicTrack(loaded.Room.State.Music);
                break;
            case DoorTransitionPhase.Running.FinishDoorOpeningScroll:
                // From this phase on, frames are accepted rather than blank.
                BeginDestinationFrame(runtime, loaded, controllerInput, blank: false);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                runtime.DoorTransition.StepEffectDisplay(loaded);
                runtime.RoomLoader.FinishDoorOpeningScroll(transition.Scroll, loaded);
                runtime.RoomLoader.EndDoorTransitionDisplay();
                transition.Enter(new DoorTransitionPhase.Running.DrawFirstDestinationFrame());
                break;
            case DoorTransitionPhase.Running.DrawFirstDestinationFrame:
            case DoorTransitionPhase.Running.FadeInDestinationRoom:
                BeginDestinationFrame(runtime, loaded, controllerInput, blank: false);
                runtime.DoorTransition.AdvanceEffectsAndRandom(loaded, samus);
                runtime.DoorTransition.StepEffectDisplay(loaded);
                loaded.StepAnimatedTilesDuringDoor(samus, runtime.System);
                runtime.DoorTransition.DrawDoorTransitionActors(DoorTransitionEnemyProjectiles.Run, loaded, samus);
                // Because FadeInDestinationRoom is entered on every call,
                // DrawFirstDestinationFrame lasts only one call, and the fade is stepped on that
                // first frame too.
                transition.Enter(new DoorTransitionPhase.Running.FadeInDestinationRoom());
                if (!transition.FadeSteps.Step()) break;
                runtime.DoorFade.End();
                runtime.DoorTransition.Passage.Finish();
                // Control comes back only when no elevator is active and Samus is not
                // script-locked; otherwise the lockout set in Begin stays.
                if (loaded.Enemies.Elevator.ElevatorStatus == ElevatorActorStatus.Inactive && samus.Control.Mode.Movement != SamusMovementMode.ScriptLocked) samus.Control.Unlock();
                stage = DoorTransitionStage.Complete;
                break;
            default: throw new InvalidOperationException($"Door transition phase {transition.Phase} does not run once the destination has loaded.");
        }
    }

    /// <summary>
    /// Runs either a blank gameplay frame or an accepted frame, and chooses the screen layers for
    /// the given room in both cases.
    /// </summary>
    private static void BeginDestinationFrame(SuperMetroidRuntime runtime, RoomScope loaded, ControllerButton controllerInput, bool blank) {
        if (blank) runtime.RunBlankGameplayFrame(controllerInput);
        else runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        runtime.ScreenLayers.Choose(loaded);
    }
}
