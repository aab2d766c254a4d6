/*
 * Runs the escape fade-out after leaving Zebes. Each frame the runtime steps under the
 * LeavingZebes owner, gameplay is published, and the fade darkens with its level copied to the
 * display brightness. When Darken returns true, music and sound effects are stopped and the
 * credits are set up from Samus's maxima, items, game time, language and the critters event. The
 * session then enters the credits and publishes a black frame.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Frontend;

sealed partial class EndingGameSequence : IGameplayPhase
{
	private FrontendSession session;

	public SuperMetroidGameState State => SuperMetroidGameState.Ending;
	public PhaseRandomStep RandomStep => PhaseRandomStep.RuntimeOwned;
	public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;
	public string Name => $"Zebes escape fade-out ({session.EscapeFade.Level})";
	public bool IsWaitingOutDisplayFrame => false;

	public EndingGameSequence(FrontendSession session) => this.session = session;

	public void Step(ControllerButton controllerInput, LoadedGameplay live) => LeaveZebes(controllerInput, live);

	void LeaveZebes(ControllerButton controllerInput, LoadedGameplay live)
	{
		// Samus's normal controlled rise and room advancement continue during this fade.
		live.Runtime.StepFrame(controllerInput, new RuntimeFrameRequest { Owner = GameplayUpdateOwner.LeavingZebes }, live.Room);
		session.display.PublishGameplay(live);
		// Brightness is set from the fade level whether or not this frame ends the fade.
		bool step = session.EscapeFade.Darken();
		session.SetDisplayBrightness(session.EscapeFade.Level);
		if (step)
		{
			session.audio.QueueMusic(MusicRequest.Stop);
			session.audio.QueueCancelSoundEffects(SoundRequestPriority.Essential);
			SamusState samus = live.Runtime.Player.Samus;
			FrontendSession context = session;
			AudioQueues audio = session.audio;
			EndingCreditsSetup setup = new()
			{
				GameTimeHours = session.Assists.EndingClearTimeMinutes is { } minutes ? minutes / 60 : live.Runtime.GameTime.Hours,
				GameTimeMinutes = session.Assists.EndingClearTimeMinutes is { } minutes2 ? minutes2 % 60 : live.Runtime.GameTime.Minutes,
				Inventory = new EndingInventorySnapshot(samus.MaxHealth, samus.MaxReserveEnergy, samus.MaxMissiles,
					samus.MaxSuperMissiles, samus.MaxPowerBombs, samus.CollectedItems, samus.CollectedBeams),
				Language = live.Runtime.Language,
				CrittersEscaped = live.Runtime.System.HasEvent(StoryEvent.CrittersEscaped),
			};
			EndingCreditsState credits = context.Show(new EndingCreditsState(audio, setup, session.Artwork.ScreenContent.EndingText,
				session.Artwork.EndingBackdrops, session.Artwork.SpriteSheets));
			session.EnterCredits(credits);
			session.display.PublishBlack();
		}
	}
}
