/*
 * Runs the Ceres elevator departure phase. Each step advances the runtime one frame under the
 * Ceres departure owner, publishes the gameplay picture, and then advances the session's departure
 * state. While that state is fading to black, the display brightness follows its brightness. When
 * the fade finishes, the checkpoint is saved, the Ceres status and escape timer are reset, music
 * and essential sound effects are stopped, and the session moves to the destruction cinematic with
 * Samus escaped, on a black screen.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core.Frontend;

internal sealed partial class CeresDepartureGameSequence(FrontendSession session) : IGameplayPhase
{
    public SuperMetroidGameState State => SuperMetroidGameState.CeresDeparture;

    public PhaseRandomStep RandomStep => PhaseRandomStep.RuntimeOwned;

    public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;

    /// <summary>
    /// During the hold, the name shows how many updates are left; otherwise it shows the current
    /// blackout brightness.
    /// </summary>
    public string Name => session.CeresDeparture.Phase == CeresDeparturePhase.Hold
        ? $"Ceres elevator departure ({session.CeresDeparture.Hold.UpdatesLeft})"
        : $"Ceres blackout (brightness {session.CeresDeparture.Brightness})";

    public bool IsWaitingOutDisplayFrame => false;

    public void Step(ControllerButton controllerInput, LoadedGameplay live)
    {
        // The phase is read before StepAfterGameplay advances the departure state, so fade
        // handling follows the phase this frame started in.
        bool fading = session.CeresDeparture.Phase == CeresDeparturePhase.FadingToBlack;
        live.Runtime.StepFrame(controllerInput, new RuntimeFrameRequest
        {
            Owner = GameplayUpdateOwner.CeresDeparture,
        }, live.Room);
        session.display.PublishGameplay(live);
        bool fadeFinished = session.CeresDeparture.StepAfterGameplay();
        if (fading)
        {
            FadeToBlack(fadeFinished, live);
        }
    }

    private void FadeToBlack(bool ceresFadeFinished, LoadedGameplay live)
    {
        session.SetDisplayBrightness(session.CeresDeparture.Brightness);
        if (ceresFadeFinished)
        {
            AutomaticCheckpointSaver.SaveCeresDeparture(
                session.saves,
                live.Runtime,
                session.SelectedSaveSlot);
            session.RaiseSavesChanged();
            live.Runtime.EnemySession.CeresStatus = CeresEscapeStatus.RidleyNotEscaped;
            live.Runtime.EscapeTimer.Clear();
            session.audio.QueueMusic(SuperMetroid.Core.Audio.MusicRequest.Stop);
            session.audio.QueueCancelSoundEffects(SuperMetroid.Core.Compatibility.SoundRequestPriority.Essential);
            session.BeginCeresDestruction(CeresDestructionOutcome.SamusEscaped, live.Runtime);
            session.display.PublishBlack();
        }
    }
}
