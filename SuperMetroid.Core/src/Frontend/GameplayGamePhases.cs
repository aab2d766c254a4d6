/*
 * Runs the per-frame gameplay phases of the frontend session: the fade-in after arrival, ordinary
 * play, and the reserve-tank refill. Each run method steps the runtime one frame under an owner
 * tag, publishes the frame to the display, and then picks the next session phase. Out-of-health
 * outcomes are routed first through a lazily built table that can start the refill or the death
 * sequence. Only when that table returns false does the frame's transition get applied, such as a
 * pause, door, time-up or departure. All shared state lives on the session.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Frontend;

internal sealed partial class GameplayGamePhases(FrontendSession session) : IStateGraphNode {
    [StateGraph]
    private FrontendSession session = session;

    [StateGraphMethod]
    internal void RunGameplayFadeIn(ControllerButton controllerInput, LoadedGameplay live) {
        live.Runtime.StepFrame(
            controllerInput,
            new RuntimeFrameRequest { Owner = GameplayUpdateOwner.FadeIn },
            live.Room);
        session.display.PublishGameplay(live);
        // Brightness is set from the current level before Brighten is called, so the level shown
        // this frame is the one from before that call.
        session.SetDisplayBrightness(session.GameplayFadeIn.Level);
        session.HandleGunshipLandingSave(live);
        // When Brighten reports true, the fade is done and the session leaves this phase.
        if (session.GameplayFadeIn.Brighten()) {
            session.FinishGameplayFadeIn();
        }
    }

    /// <summary>
    /// Any fade target other than CeresArrival is labelled as the Landing Site fade.
    /// </summary>
    [StateGraphMethod]
    internal string GameplayFadeInName() => session.GameplayFadeTarget == GameplayFadeTarget.CeresArrival
        ? $"Ceres elevator fade-in (brightness {session.GameplayFadeIn.Level})"
        : $"Landing Site fade-in (brightness {session.GameplayFadeIn.Level})";

    [StateGraphMethod]
    internal static string MainGameplayName() => "Gameplay";
    [StateGraphMethod]
    internal static string ReserveTankRefillName() => "Reserve tank refill";

    [StateGraphMethod]
    internal void RunMainGameplay(ControllerButton controllerInput, LoadedGameplay live) =>
        RunMainGameplayUpdate(controllerInput, GameplayUpdateOwner.MainGameplay, live);

    [StateGraphMethod]
    internal void RunReserveTankRefill(ControllerButton controllerInput, LoadedGameplay live) {
        // The default keeps Completed false if the callback never runs, so the frame skips the
        // transition and only checks for time-up.
        SamusReserveAutoRecoveryStep reserveStep = default;
        // Read once, so the callback, the health warning and the health routing all work on the
        // same SamusState.
        SamusState samus = live.Runtime.Player.Samus;
        RuntimeFrameOutcome update = live.Runtime.StepFrame(
            controllerInput,
            new RuntimeFrameRequest {
                Owner = GameplayUpdateOwner.ReserveRefill,
                AfterFrameBoundary = refillOwner => {
                    reserveStep = session.reserveRecovery.StepAfterFrame(
                        samus,
                        live.Runtime.Clock.Counter);
                    // The low-priority energy sound plays only on steps that ask for it, not on
                    // every frame.
                    if (reserveStep.RefillSoundRequested)
                        session.audio.QueueSound(
                            (SoundEffectId)RoomSound.IncrementalEnergy,
                            SoundRequestPriority.Low);
                    if (!reserveStep.Completed) return refillOwner;
                    live.Runtime.Freeze.GameplayTimeFrozen = false;
                    session.Enter(session.Phases.MainGameplay);
                    return GameplayUpdateOwner.MainGameplay;
                }
            },
            live.Room);
        // The save, publish and health-warning steps run on every refill frame, whether or not the
        // refill has finished.
        session.WriteCompletedSave(update, live.Runtime);
        session.display.PublishGameplay(live);
        samus.HealthWarning.Update(samus.Health, live.Runtime.AudioRequests);
        // A health route that switches phase ends the frame here, ahead of the refill's own
        // transition.
        if (RouteOutOfHealth(samus, update.OutOfHealth)) return;
        // The frame's transition is applied only on the frame that completes the refill; while
        // refilling, only a time-up start is acted on.
        if (reserveStep.Completed) { EnterUpdateTransition(update.Transition, live); return; }
        if (update.StartsTimeUp) session.BeginTimeUp(live.Runtime);
    }

    /// <summary>
    /// Any owner may be passed. Health routing runs before the transition, so a death or refill
    /// replaces a door or pause from the same frame.
    /// </summary>
    internal void RunMainGameplayUpdate(
        ControllerButton controllerInput, GameplayUpdateOwner owner, LoadedGameplay live) {
        SamusState samus = live.Runtime.Player.Samus;
        RuntimeFrameOutcome update = live.Runtime.StepFrame(
            controllerInput,
            new RuntimeFrameRequest { Owner = owner },
            live.Room);
        session.WriteCompletedSave(update, live.Runtime);
        session.display.PublishGameplay(live);
        session.HandleGunshipLandingSave(live);
        if (RouteOutOfHealth(samus, update.OutOfHealth)) return;
        EnterUpdateTransition(update.Transition, live);
    }

    /// <summary>
    /// Stays leaves the phase unchanged, and a value outside the known cases throws.
    /// </summary>
    private void EnterUpdateTransition(GameplayUpdateTransition transition, LoadedGameplay live) {
        switch (transition) {
            case GameplayUpdateTransition.Stays:
                return;
            case GameplayUpdateTransition.TimeUp:
                session.BeginTimeUp(live.Runtime);
                return;
            case GameplayUpdateTransition.LeavesZebes:
                session.BeginZebesEscapeFade();
                return;
            case GameplayUpdateTransition.MapStationPause:
                session.Close<PauseMenuState>();
                session.EnterPause(PauseGameSequence.Stage.Stateless.DarkeningGameplay);
                return;
            case GameplayUpdateTransition.Pause:
                // Pause differs from a map-station pause only in setting the fade cadence to (1,
                // 1) before closing any open pause menu.
                session.screenFade.SetCadence(1, 1);
                session.Close<PauseMenuState>();
                session.EnterPause(PauseGameSequence.Stage.Stateless.DarkeningGameplay);
                return;
            case GameplayUpdateTransition.CeresDeparture:
                session.BeginCeresDeparture();
                session.Enter(session.Phases.CeresDeparture);
                return;
            // Door carries data, and its Entered value is passed on to pick the door to enter.
            case GameplayUpdateTransition.Door door:
                session.EnterDoor(door.Entered);
                return;
            default:
                throw new InvalidOperationException(
                    $"Undefined {nameof(GameplayUpdateTransition)} {transition}.");
        }
    }

    /// <summary>
    /// Built on first use and then reused; it is excluded from the state graph.
    /// </summary>
    [StateGraphIgnore]
    private IdentityTable<
        SamusOutOfHealthRoute,
        Func<SamusState, bool>>? _outOfHealthRoutes;

    /// <summary>
    /// HasHealth, NotChecked and DeathWithheld return false and leave the frame's flow alone.
    /// ReserveRefill starts recovery and Death locks out the player before entering death at
    /// FinalGameplayPass; both return true to stop the caller.
    /// </summary>
    private IdentityTable<SamusOutOfHealthRoute, Func<SamusState, bool>> OutOfHealthRoutes =>
        _outOfHealthRoutes ??=
            new IdentityTable<SamusOutOfHealthRoute, Func<SamusState, bool>>(
                new Dictionary<SamusOutOfHealthRoute, Func<SamusState, bool>> {
                    [SamusOutOfHealthRoute.HasHealth] = _ => false,
                    [SamusOutOfHealthRoute.NotChecked] = _ => false,
                    [SamusOutOfHealthRoute.DeathWithheld] = _ => false,
                    [SamusOutOfHealthRoute.ReserveRefill] = samus => {
                        session.reserveRecovery.Begin(samus);
                        session.Enter(session.Phases.ReserveTankRefill);
                        return true;
                    },
                    [SamusOutOfHealthRoute.Death] = samus => {
                        samus.Control.LockOutPlayer();
                        session.EnterDeath(DeathGameSequence.Stage.Stateless.FinalGameplayPass);
                        return true;
                    }
                });

    internal bool RouteOutOfHealth(SamusState samus, SamusOutOfHealthRoute route) =>
        OutOfHealthRoutes[route](samus);

}

internal abstract partial record GameplayOptionsChoice : IStateGraphNode {
    /// <summary>
    /// The options a game starts with for this choice.
    /// </summary>
    internal abstract SelectedGameplayOptions StartingOptions { get; }

    private sealed partial record UnchosenGameplayOptions : GameplayOptionsChoice {
        internal override SelectedGameplayOptions StartingOptions =>
            SelectedGameplayOptions.Default;
    }
    /// <summary>
    /// Shared instance whose starting options are the defaults.
    /// </summary>
    internal static GameplayOptionsChoice Unchosen { get; } =
        new UnchosenGameplayOptions();
}
