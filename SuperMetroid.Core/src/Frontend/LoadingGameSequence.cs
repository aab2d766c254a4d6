/*
 * Runs the game-loading phase of the frontend: it starts a load for the session's route, blacks
 * out the display, counts a fixed number of updates, and then hands off to a fade-in or straight
 * to main gameplay. Need tells the caller which Step overload to use. LoadedRoom means the wait is
 * under way, so the LoadedGameplay overload counts it down. Runtime means the Zebes landing, which
 * needs the runtime overload. Nothing means a selected game or checkpoint load, which the
 * input-only overload starts. The per-route and per-completion lookup tables are built on first
 * use and are not part of the written state; only the session is.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core.Frontend;

/// <summary>Frontend phase that loads the selected game data and waits out the load before gameplay.</summary>
internal sealed partial class LoadingGameSequence(FrontendSession session) : IFrontendPhase, IStateGraphNode
{
    /// <summary>
    /// Held as a field so the state writer and visitor can reach the session.
    /// </summary>
    private FrontendSession session = session;
    /// <summary>
    /// Static because its lambdas are static and take the session as an argument, so one table
    /// serves every instance.
    /// </summary>
    private static IdentityTable<GameDataLoadRoute, Func<FrontendSession, string>>? identity;
    /// <summary>
    /// Per instance because its lambdas use this instance's session and BeginGameLoadingWaits.
    /// </summary>
    private IdentityTable<GameDataLoadRoute, Action<ControllerButton>>? step;
    private IdentityTable<GameLoadingCompletion, Action<LoadedGameplay>>? stepGameLoadingWait;

    public SuperMetroidGameState State => SuperMetroidGameState.LoadingGame;
    public PhaseRandomStep RandomStep => PhaseRandomStep.Advance;
    public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;

    /// <summary>
    /// The counted routes show the remaining wait, for example a checkpoint load with 12 updates
    /// left reads "Loading saved checkpoint (12 updates)".
    /// </summary>
    private static IdentityTable<GameDataLoadRoute, Func<FrontendSession, string>> Names => identity
        ??= new(new Dictionary<GameDataLoadRoute, Func<FrontendSession, string>>
        {
            [GameDataLoadRoute.SelectedGame] = static running => running.LoadingExistingSave
                ? "Loading saved game"
                : "Loading fresh Ceres game",
            [GameDataLoadRoute.SavedCheckpoint] = static running => $"Loading saved checkpoint ({running.GameLoading.Wait.UpdatesLeft} updates)",
            [GameDataLoadRoute.ZebesLanding] = static running => $"Loading Landing Site ({running.GameLoading.Wait.UpdatesLeft} updates)",
        });

    /// <summary>
    /// The name is recomputed on every read from the current route and session state.
    /// </summary>
    public string Name => Names[session.LoadingRoute](session);

    public bool IsWaitingOutDisplayFrame => session.ResumesGameLoadingWait;

    /// <summary>
    /// SetupSelectedGame reports whether an existing save is being loaded. Both menu routes wait 67
    /// updates. A selected existing save then goes straight to main gameplay, and a fresh game
    /// fades in to the Ceres arrival.
    /// </summary>
    private IdentityTable<GameDataLoadRoute, Action<ControllerButton>> StepForGameDataLoadRoute => step ??= new(new Dictionary<GameDataLoadRoute, Action<ControllerButton>>
    {
        [GameDataLoadRoute.SelectedGame] = (controllerInput) =>
        {
            bool loadingExistingSave = session.SetupSelectedGame();
            BeginGameLoadingWaits(
                waits: 67,
                completion: loadingExistingSave
                    ? GameLoadingCompletion.MainGameplay
                    : GameLoadingCompletion.CeresArrivalFadeIn);
        },
        [GameDataLoadRoute.SavedCheckpoint] = (controllerInput) =>
        {
            // A checkpoint load needs SetupSelectedGame to return false; a true result throws
            // before any wait begins.
            if (session.SetupSelectedGame())
            {
                throw new InvalidOperationException($"A save continued from the area map cannot use the Ceres arrival.");
            }

            // Checkpoint loads always finish through the ordinary gameplay fade-in.
            BeginGameLoadingWaits(
                waits: 67,
                completion: GameLoadingCompletion.GameplayFadeIn);
        },
        [GameDataLoadRoute.ZebesLanding] = static (controllerInput) => throw new InvalidOperationException($"The {GameDataLoadRoute.ZebesLanding} load runs in the runtime Ceres left."),
    });

    /// <summary>
    /// An active wait takes priority over the route, so a Zebes landing that has already begun its
    /// wait asks for LoadedRoom.
    /// </summary>
    public PhaseGameplayNeed Need => session.ResumesGameLoadingWait
        ? PhaseGameplayNeed.LoadedRoom
        : session.LoadingRoute == GameDataLoadRoute.ZebesLanding
            ? PhaseGameplayNeed.Runtime
            : PhaseGameplayNeed.Nothing;

    public void Step(ControllerButton controllerInput, LoadedGameplay live) => StepGameLoadingWait(controllerInput, live);
    /// <summary>
    /// Starts the Zebes landing: it opens the frame, initializes the post-Ceres room, and waits 76
    /// updates before the gameplay fade-in.
    /// </summary>
    public void Step(ControllerButton controllerInput, SuperMetroidRuntime runtime)
    {
        Ensure.NotNull(runtime, nameof(runtime));

        runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        runtime.RoomLoader.InitializePostCeresZebesRoom();
        BeginGameLoadingWaits(
            waits: 76,
            completion: GameLoadingCompletion.GameplayFadeIn);
    }
    public void Step(ControllerButton controllerInput) => StepForGameDataLoadRoute[session.LoadingRoute](controllerInput);

    /// <summary>
    /// Starts the countdown with its completion and publishes black, so the display is black from
    /// the update the load starts.
    /// </summary>
    private void BeginGameLoadingWaits(int waits, GameLoadingCompletion completion)
    {
        session.GameLoading.Begin(waits, completion);
        session.display.PublishBlack();
    }

    /// <summary>
    /// MainGameplay shows gameplay at once, while both fade completions keep the screen black and
    /// leave the reveal to the fade-in.
    /// </summary>
    private IdentityTable<GameLoadingCompletion, Action<LoadedGameplay>> StepGameLoadingWaitForGameLoadingCompletion => stepGameLoadingWait ??= new(new Dictionary<GameLoadingCompletion, Action<LoadedGameplay>>
    {
        [GameLoadingCompletion.CeresArrivalFadeIn] = (live) =>
        {
            session.BeginGameplayFadeIn(target: GameplayFadeTarget.CeresArrival);
            session.display.PublishBlack();
        },
        [GameLoadingCompletion.GameplayFadeIn] = (live) =>
        {
            session.BeginGameplayFadeIn(target: GameplayFadeTarget.Gameplay);
            session.display.PublishBlack();
        },
        [GameLoadingCompletion.MainGameplay] = (live) =>
        {
            session.Enter(session.Phases.MainGameplay);
            session.display.PublishGameplay(live);
        },
    });

    /// <summary>
    /// Every update opens a frame. Black is published until CountWait reports the wait done, and
    /// only then is the stored completion dispatched.
    /// </summary>
    private void StepGameLoadingWait(ControllerButton controllerInput, LoadedGameplay live)
    {
        live.Runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
        if (!session.GameLoading.CountWait())
        {
            session.display.PublishBlack();
            return;
        }

        StepGameLoadingWaitForGameLoadingCompletion[session.GameLoading.Completion](live);
    }

    /// <summary>
    /// Only the session is written, under its argument field, and the own-field block is empty. The
    /// lookup tables are therefore rebuilt lazily after a restore.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_LoadingGameSequence(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_LoadingGameSequence_0);
        __writer.Write(session);
        __StateWriteOwn_SuperMetroid_Core_Frontend_LoadingGameSequence(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_LoadingGameSequence(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Frontend_LoadingGameSequence(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_LoadingGameSequence_0, session);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_LoadingGameSequence(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_LoadingGameSequence(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(LoadingGameSequence)))
            return;

        // Besides the phase itself, this registers the GameDataLoadRoute enum and the
        // identity-table type used by the static name table.
        __registry.Node<LoadingGameSequence>(new StateGraphName("SuperMetroid.Core.Frontend.LoadingGameSequence"), static (IStateGraphWriter __writer, LoadingGameSequence __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_LoadingGameSequence(__writer), static (IStateGraphReader __reader) => new LoadingGameSequence(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_LoadingGameSequence(__visitor));
        __registry.Enum<GameDataLoadRoute>(new StateGraphName("SuperMetroid.Core.Frontend.GameDataLoadRoute"), false);
        IdentityTable<GameDataLoadRoute, Func<FrontendSession, string>>.__StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_LoadingGameSequence_0 = new("SuperMetroid.Core.Frontend.LoadingGameSequence", "session");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_LoadingGameSequence_0 = new("SuperMetroid.Core.Frontend.LoadingGameSequence", "(session)");
}
