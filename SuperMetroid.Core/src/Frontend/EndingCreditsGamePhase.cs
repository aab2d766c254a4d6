/*
 * Runs the ending credits as an unattended phase: each Step advances the credits screen, marks the
 * save as a completed game on first entering the final message, and publishes the screen.
 */
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend;

sealed partial class EndingCreditsGamePhase : IUnattendedPhase
{
	private FrontendSession session;

	public SuperMetroidGameState State => SuperMetroidGameState.Ending;
	internal EndingCreditsState Screen { get; }

	public EndingCreditsGamePhase(FrontendSession session, EndingCreditsState credits)
	{
		this.session = session;
		Screen = Ensure.NotNull(credits, nameof(credits));
	}

	public PhaseRandomStep RandomStep => PhaseRandomStep.Advance;
	public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;
	public string Name => $"Ending: {Screen.Phase}";
	public bool IsWaitingOutDisplayFrame => Screen.IsWaitingOutDisplayFrame;

	public void Step()
	{
		// The phase before stepping is kept so completion fires only on the frame the
		// final-message group is entered, not on every frame inside it.
		EndingCreditsPhase previous = Screen.Phase;
		Screen.Step();
		// First entry to the final message marks the loaded save slot as a
		// completed game; this updates only the selection row.
		if (!EndingCreditsPhaseGroups.FinalMessage.Contains(previous)
			&& EndingCreditsPhaseGroups.FinalMessage.Contains(Screen.Phase))
		{
			session.saves.CompleteGame();
			session.RaiseSavesChanged();
		}
		session.display.PublishEnding(Screen);
	}
}
