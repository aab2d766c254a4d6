/*
 * Drives gameplay through a door transition in three steps. Each frame the handler is picked from
 * the session's DoorTransitionStep through a lazily built table. EnteringDoor runs
 * StepEnteringDoor, which may hold Samus for a downwards-elevator wait. BeginTransition starts the
 * session's door transition, draws the held actors, queues sound stops and moves to Transitioning.
 * StepTransition advances the transition each frame and, once it reports Complete, returns to main
 * gameplay.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend;

internal sealed partial class DoorTransitionGameSequence : IGameplayPhase
{
	private FrontendSession session;

	IdentityTable<DoorTransitionStep, Action<ControllerButton, LoadedGameplay>> stepForDoorTransitionStep;

	IdentityTable<DoorTransitionStep, Action<ControllerButton, LoadedGameplay>> StepForDoorTransitionStep
		=> stepForDoorTransitionStep ??= new(new Dictionary<DoorTransitionStep, Action<ControllerButton, LoadedGameplay>>
		{
			[DoorTransitionStep.EnteringDoor] = (controllerInput, live) =>
			{
				// When entering finishes, the transition begins in this same frame rather than
				// waiting for the next Step.
				if (StepEnteringDoor(controllerInput, live))
					BeginTransition(controllerInput, live);
			},
			[DoorTransitionStep.BeginningTransition] = BeginTransition,
			[DoorTransitionStep.Transitioning] = StepTransition,
		});

	public SuperMetroidGameState State => SuperMetroidGameState.DoorTransition;
	public PhaseRandomStep RandomStep => PhaseRandomStep.RuntimeOwned;
	public GamePhaseAudio Audio => session.TransitioningThroughDoor ? GamePhaseAudio.DoorTransitionSoundsDisabled : GamePhaseAudio.DoorTransition;

	public DoorTransitionGameSequence(FrontendSession session) => this.session = session;

	public string Name
	{
		get
		{
			// Any step value other than the three known ones throws instead of yielding a name.
			return session.DoorTransitionStep switch
			{
				DoorTransitionStep.EnteringDoor => "Door collision",
				DoorTransitionStep.BeginningTransition => "Loading destination room",
				DoorTransitionStep.Transitioning => "Destination room ready",
				_ => throw new InvalidOperationException($"Undefined {nameof(DoorTransitionStep)} {session.DoorTransitionStep}."),
			};
		}
	}

	public bool IsWaitingOutDisplayFrame => false;

	public void Step(ControllerButton controllerInput, LoadedGameplay live)
		=> StepForDoorTransitionStep[session.DoorTransitionStep](controllerInput, live);

	bool StepEnteringDoor(ControllerButton controllerInput, LoadedGameplay live)
	{
		// The elevator checks run only when no wait is in progress; during a wait control goes
		// straight to counting frames.
		if (!session.DownwardsElevator.Waiting)
		{
			// Auto and one-directional elevator transitions present as doors.
			// The downwards-elevator wait is specifically the interactive handoff.
			if (live.Room.Enemies.Elevator.DoorArming == ElevatorArming.None)
				return true;
			// Samus is locked out for any armed elevator, whatever direction it travels.
			live.Runtime.Player.Samus.Control.LockOutPlayer();
			if (live.Room.Enemies.Elevator.ElevatorTravel != VerticalDirection.Down)
				return true;
			// Only a downwards elevator starts the wait, and this same frame already counts its
			// first frame below.
			session.DownwardsElevator.Begin();
		}

		// While the wait runs, each frame plays the door-sound wait frame and publishes gameplay,
		// returning false so the transition does not begin yet.
		if (session.DownwardsElevator.CountFrame()) return true;
		live.Runtime.DoorTransition.RunDoorSoundWaitFrame(controllerInput, live.Room, live.Runtime.Player.Samus);
		session.display.PublishGameplay(live);
		return false;
	}

	void BeginTransition(ControllerButton controllerInput, LoadedGameplay live)
	{
		live.Runtime.DoorTransition.RunDoorWaitOpening(controllerInput, live.Room, live.Runtime.Player.Samus);
		session.doorTransition.Begin(live.Runtime, live.Room);
		SamusState samus = live.Runtime.Player.Samus;
		live.Runtime.DoorTransition.DrawDoorTransitionActors(
			DoorTransitionEnemyProjectiles.Held,
			live.Room,
			samus);
		// A spin or wall jump stops only the spin-jump sound. Otherwise every Samus sound stops
		// unless Shoot is held or the charge has got far enough to start its sound.
		SamusMovementType movementType = SamusPoseMetadata.ReadMovementType(samus);
		if (movementType == SamusMovementType.SpinJumping || movementType == SamusMovementType.WallJumping)
			session.audio.QueueSound(SamusSoundStop.SpinJump, SoundRequestPriority.Essential);
		else if (!GameplayActions.HasAny(live.Runtime.PlayerActions.Current, GameplayAction.Shoot)
			&& !live.Runtime.BeamCharge.HasCharged(BeamChargeDefinitions.ChargeSoundStartCounter))
			session.audio.QueueSound(SamusSoundStop.Any, SoundRequestPriority.Essential);
		session.audio.QueueSound(EnemySoundStop.Any, SoundRequestPriority.Essential);
		// From here the next Step is sent to StepTransition through the table.
		session.Enter(DoorTransitionStep.Transitioning);
	}

	void StepTransition(ControllerButton controllerInput, LoadedGameplay live)
	{
		session.doorTransition.Step(live.Runtime, live.Room, session.audio, controllerInput, session.RoomLoadProgress);
		session.display.PublishGameplay(live);
		if (session.doorTransition.Phase is DoorTransitionPhase.Complete)
		{
			session.RecordFullBrightness();
			session.Enter(session.Phases.MainGameplay);
			// A spin sound is queued at High priority only when SamusSpinSound selects one;
			// otherwise nothing is queued.
			SoundEffectId spinSound = SamusSpinSound.Select(live.Runtime.Player.Samus);
			if (spinSound is not null) session.audio.QueueSound(spinSound, SoundRequestPriority.High);
		}
	}
}
