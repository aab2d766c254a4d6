/*
 * Runs an attract film as a chain of phase objects, each doing one update's work in Step and then
 * handing control on with Session.Enter. A scene is loaded into a fresh attract runtime, held
 * black for a countdown, started, played for the scene's duration and held at the end. A newly
 * pressed button while playing or holding jumps straight to unloading as Cancelled. Unloading asks
 * the session's demo for the next route and releases the runtime, and routing then either sets up
 * the next scene or hands off to the title sequence. Phases share state only through the session
 * and the values they pass to the next phase's constructor.
 */
using System;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Runtime.Attract;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend.Title;

namespace SuperMetroid.Core.Frontend;

/// <summary>The native attract film's own frontend sequence. Input and timing belong to the phases below.</summary>
internal abstract partial class AttractDemoGameSequence : IStateGraphNode
{
	private protected AttractDemoGameSequence(FrontendSession session) => Session = Ensure.NotNull(session);

	private protected FrontendSession Session { get; }
	public abstract AttractDemoStep StepName { get; }

	/// <summary>
	/// Teardown is deferred to the Unloading phase on the next update, while the screen goes black
	/// at once. Every caller returns right after, so no further work runs in that step.
	/// </summary>
	private protected void FinishAttractPlayback(AttractPlaybackEnd end)
	{
		Session.Enter(new Unloading(Session, end));
		Session.display.PublishBlack();
	}

/// <summary>Which attract phase is running (published for the host overlay).</summary>
internal interface IStepPhase : IGamePhase
{
	/// <summary>The attract step this phase is.</summary>
	AttractDemoStep StepName { get; }

	/// <summary>
	/// These defaults apply to every attract phase, so phases differ here only by StepName.
	/// AwaitingScene and LoadingScene both report Loading.
	/// </summary>
	Progression.SuperMetroidGameState IGamePhase.State => Progression.SuperMetroidGameState.AttractDemo;
	PhaseRandomStep IGamePhase.RandomStep => PhaseRandomStep.RuntimeOwned;
	GamePhaseAudio IGamePhase.Audio => GamePhaseAudio.Ordinary;
	string IGamePhase.Name => $"Attract demo: {StepName}";
	bool IGamePhase.IsWaitingOutDisplayFrame => false;
}

/// <summary>Black while the native attract scene is built on the room thread.</summary>
internal sealed partial class AwaitingScene : AttractDemoGameSequence, IStepPhase, IFrontendPhase
{
	private readonly FrontendSession session;
	private AttractDemoScene scene;
	public AwaitingScene(FrontendSession session, AttractDemoScene scene) : base(session)
	{
		this.scene = scene;
		this.session = session;
	}

	public override AttractDemoStep StepName => AttractDemoStep.Loading;
	public void Step(ControllerButton controllerInput)
	{
		// The attract runtime is built and given the scene within this same step, before
		// LoadingScene, which steps a runtime, is entered.
		Session.CreateGameplayRuntime(GameplayRuntimePurpose.AttractDemo).AttractDemo.InitializeAttractDemo(scene);
		// scene.Duration is carried unchanged through LoadingScene and Starting until Playing
		// turns it into its playback countdown.
		Session.Enter(new LoadingScene(Session, UpdateCountdown.Lasting(7), scene.Duration));
		Session.ForgetQueuedAudio();
		Session.display.PublishBlack();
	}
}

/// <summary>The native hold before the loaded film starts, with controls reserved.</summary>
internal sealed partial class LoadingScene : AttractDemoGameSequence, IStepPhase, IRuntimePhase
{
	private readonly FrontendSession session;
	private UpdateCountdown waits;
	private int duration;
	public LoadingScene(FrontendSession session, UpdateCountdown waits, int duration) : base(session)
	{
		this.waits = waits;
		this.duration = duration;
		this.session = session;
	}

	public override AttractDemoStep StepName => AttractDemoStep.Loading;
	public void Step(ControllerButton controllerInput, Runtime.SuperMetroidRuntime runtime)
	{
		Ensure.NotNull(runtime);
		// Blank frames keep running with the pad input while the countdown runs. The screen stays
		// black on every one of these frames, including the frame that moves on to Starting.
		runtime.RunBlankGameplayFrame(controllerInput);
		if (waits.Count())
			Session.Enter(new Starting(Session, duration));
		Session.display.PublishBlack();
	}
}

/// <summary>First attract frame with controls still reserved before start publication.</summary>
internal sealed partial class Starting : AttractDemoGameSequence, IStepPhase, IGameplayPhase
{
	private int duration;
	private readonly FrontendSession session;
	public Starting(FrontendSession session, int duration) : base(session)
	{
		this.duration = duration;
		this.session = session;
	}

	public override AttractDemoStep StepName => AttractDemoStep.Starting;
	public void Step(ControllerButton controllerInput, LoadedGameplay live)
	{
		// Starting lasts exactly one update: it steps and publishes one gameplay frame, then moves
		// on unconditionally.
		live.Runtime.StepFrame(controllerInput, new RuntimeFrameRequest { Owner = GameplayUpdateOwner.AttractDemo }, live.Room);
		Session.display.PublishGameplay(live);
		Session.Enter(new Playing(Session, UpdateCountdown.For(duration)));
	}
}

/// <summary>The rolling film: controls belong to the film, and any pad or scripted confirm cancels.</summary>
internal sealed partial class Playing : AttractDemoGameSequence, IStepPhase, IGameplayPhase
{
	private UpdateCountdown playback;
	private readonly FrontendSession session;
	public Playing(FrontendSession session, UpdateCountdown playback) : base(session)
	{
		this.playback = playback;
		this.session = session;
	}

	public override AttractDemoStep StepName => AttractDemoStep.Playing;
	public void Step(ControllerButton controllerInput, LoadedGameplay live)
	{
		live.Runtime.StepFrame(controllerInput, new RuntimeFrameRequest { Owner = GameplayUpdateOwner.AttractDemo }, live.Room);
		Session.display.PublishGameplay(live);
		// The check comes after StepFrame has taken this frame's input and before the playback
		// countdown. A press on the film's last frame therefore ends as Cancelled and never
		// reaches Holding.
		if (live.Runtime.PlayerButtons.NewlyPressed != ControllerButton.None)
		{
			FinishAttractPlayback(AttractPlaybackEnd.Cancelled);
			return;
		}
		if (playback.Step())
			Session.Enter(new Holding(Session, UpdateCountdown.Lasting(90)));
	}
}

/// <summary>The brief hold at the end of a completed film, before the title takes over.</summary>
internal sealed partial class Holding : AttractDemoGameSequence, IStepPhase, IGameplayPhase
{
	private UpdateCountdown hold;
	private readonly FrontendSession session;
	public Holding(FrontendSession session, UpdateCountdown hold) : base(session)
	{
		this.hold = hold;
		this.session = session;
	}

	public override AttractDemoStep StepName => AttractDemoStep.Holding;
	public void Step(ControllerButton controllerInput, LoadedGameplay live)
	{
		// Only the frame boundary is opened with this input. No gameplay frame is stepped and
		// nothing is published during the hold.
		live.Runtime.FrameBoundary.BeginAcceptedFrame(controllerInput);
		// Cancellation is checked first, so a press on the update where the hold runs out still
		// ends as Cancelled rather than Completed.
		if (live.Runtime.PlayerButtons.NewlyPressed != ControllerButton.None)
		{
			FinishAttractPlayback(AttractPlaybackEnd.Cancelled);
			return;
		}
		if (hold.Count())
			FinishAttractPlayback(AttractPlaybackEnd.Completed);
	}
}

/// <summary>Black between the native attract scene and its follow-up.</summary>
internal sealed partial class Unloading : AttractDemoGameSequence, IStepPhase, IFrontendPhase
{
	private AttractPlaybackEnd end;
	private readonly FrontendSession session;
	public Unloading(FrontendSession session, AttractPlaybackEnd end) : base(session)
	{
		this.end = end;
		this.session = session;
	}

	public override AttractDemoStep StepName => AttractDemoStep.Unloading;
	public void Step(ControllerButton controllerInput)
	{
		// The route is read before the runtime is released. Unloading always finishes with a black
		// frame and a move to Routing, whatever the route.
		AttractDemoRoute route = Session.Demo.RouteAfterScene(end);
		Session.ReleaseRuntime();
		Session.display.PublishBlack();
		Session.Enter(new Routing(Session, route));
	}
}

/// <summary>Entering the next scene or the title.</summary>
internal sealed partial class Routing : AttractDemoGameSequence, IStepPhase, IFrontendPhase
{
	private AttractDemoRoute route;
	private readonly FrontendSession session;
	public Routing(FrontendSession session, AttractDemoRoute route) : base(session)
	{
		this.route = route;
		this.session = session;
	}

	public override AttractDemoStep StepName => AttractDemoStep.Routing;
	public void Step(ControllerButton controllerInput)
	{
		// A next scene loops back to AwaitingScene without touching music or the title.
		if (route is AttractDemoRoute.NextScene nextScene)
		{
			Session.Enter(new AwaitingScene(Session, nextScene.Scene));
			return;
		}
		TitleSequenceState title;
		// TitleAtItsScreen builds its title through ReturnFromDemo. Every other route stops the
		// music first and builds a new title state from the same audio and artwork.
		if (route is AttractDemoRoute.TitleAtItsScreen)
			title = Session.Show(TitleSequenceState.ReturnFromDemo(Session.audio,
				Session.Artwork.ScreenContent.TitleGradient, Session.Artwork.ScreenContent.TitleBackdrop, Session.Artwork.SpriteSheets));
		else
		{
			Session.audio.QueueMusic(MusicRequest.Stop);
			title = Session.Show(new TitleSequenceState(Session.audio,
				Session.Artwork.ScreenContent.TitleGradient, Session.Artwork.ScreenContent.TitleBackdrop, Session.Artwork.SpriteSheets));
		}
		// The title is shown, entered and published within the same update that leaves the attract
		// sequence.
		Session.EnterTitle(new TitleGameSequence.Stage.Showing(title));
		Session.display.Publish(title);
	}
}
}
