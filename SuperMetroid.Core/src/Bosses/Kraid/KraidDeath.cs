/*
 * Runs Kraid's defeat as two phase machines, each advanced one step per call. The dying run fades
 * the room backdrop to black, redraws the body, then sinks it one pixel per update while ceiling
 * rocks fall and the room shakes. The sunk run hides the body, fades the backdrop back in,
 * switches the music and records the area boss as defeated. Progress is kept in the Phase fields
 * of the run objects, so each call does only its current phase's work. When the body reaches the
 * bottom, the body's run is replaced with a Sunk run that starts at HideBody.
 */
using System;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Kraid;

internal sealed partial class KraidDeath : IStateGraphNode
{
	[StateGraph]
	private readonly EnemyPassEvents _passEvents;

	[StateGraph]
	private readonly EnemyRoomBinding _room;

	[StateGraph]
	private readonly RoomEarthquake _earthquake;

	[StateGraph]
	private readonly EnemyPresentation _presentation;

	[StateGraph]
	private readonly EnemyDeathsAndDrops _deathsAndDrops;

	[StateGraph]
	private readonly RoomCameraDistance _cameraDistance;

	[StateGraph]
	private readonly KraidEncounterAccess _access;

	[StateGraph]
	private readonly KraidBackground _background;

	[StateGraph]
	private readonly KraidHead _head;

	internal KraidDeath(KraidDeathDependencies dependencies)
	{
		_passEvents = dependencies.PassEvents;
		_room = dependencies.Room;
		_earthquake = dependencies.Earthquake;
		_presentation = dependencies.Presentation;
		_deathsAndDrops = dependencies.DeathsAndDrops;
		_cameraDistance = dependencies.CameraDistance;
		_access = dependencies.Access;
		_background = dependencies.Background;
		_head = dependencies.Head;
	}

	/// <summary>
	/// Clears both the drawn body and its layer flag, so the sunk body leaves nothing on screen.
	/// </summary>
	private static void HideKraidBody(KraidEnemyState state)
	{
		state.HideBody();
		state.ShowsBodyLayer = false;
	}

	/// <summary>
	/// FadeOut repeats until the background fade to black reports that it is done. ShowBody and
	/// StartSinking each take exactly one call. The head animation advances in every phase except
	/// Initialize.
	/// </summary>
	internal void RunKraidDeathPhase(RoomEnemyPlace body, KraidEnemyState state, KraidStageRun.Dying dying, SamusState samus)
	{
		switch (dying.Phase)
		{
			case KraidDeathPhase.Initialize:
				InitializeKraidDeath(state, dying, samus);
				return;
			case KraidDeathPhase.FadeOut:
				_head.AdvanceKraidHeadAnimation(state, dying.Head);
				if (_background.AdvanceKraidRoomBackgroundFade(KraidBackdropSettledColours.Black))
				{
					dying.Phase = KraidDeathPhase.ShowBody;
					state.RedrawBodyForDeath();
				}
				return;
			case KraidDeathPhase.ShowBody:
				_head.AdvanceKraidHeadAnimation(state, dying.Head);
				dying.Phase = KraidDeathPhase.StartSinking;
				state.RedrawBodyForDeath();
				return;
			case KraidDeathPhase.StartSinking:
				_head.AdvanceKraidHeadAnimation(state, dying.Head);
				dying.Phase = KraidDeathPhase.Sink;
				// The first rumble sound waits SinkFirstSoundUpdates. After that,
				// RunKraidDeathSink rearms this timer with the regular interval each time it runs
				// out.
				state.SinkRumbleWait.LastFor(KraidArenaDefinitions.SinkFirstSoundUpdates);
				body.Contact = body.Contact.With(EnemyContact.SolidToSamus);
				_earthquake.Start(new EarthquakeShake(EarthquakeStrength.Light, EarthquakeDirection.Vertical, EarthquakeReach.RoomBlocks), KraidArenaDefinitions.SinkShakeUpdates);
				state.ArmState.StartAnimation(KraidPartSegment.ArmRisingOrSinking);
				state.FootState.StartAnimation(KraidPartSegment.FootInitial);
				state.FootState.Phase = KraidFootPhase.Resting;
				return;
			case KraidDeathPhase.Sink:
				RunKraidDeathSink(body, state, dying, samus);
				return;
			default:
				// A phase value outside the handled cases throws instead of stalling the sequence.
				throw new InvalidOperationException($"Undefined {nameof(KraidDeathPhase)} {dying.Phase}.");
		}
	}

	internal void RunKraidSunkPhase(RoomEnemyPlace body, KraidEnemyState state, KraidStageRun.Sunk sunk, int cameraX)
	{
		switch (sunk.Phase)
		{
			case KraidSunkPhase.HideBody:
				sunk.Phase = KraidSunkPhase.WaitBeforeFadeIn;
				// WaitBeforeFadeIn steps this timer once per call and moves on when it runs out.
				state.BodyState.PhaseWait.LastFor(5);
				HideKraidBody(state);
				return;
			case KraidSunkPhase.WaitBeforeFadeIn:
				if (state.BodyState.PhaseWait.StepRunsOut())
					sunk.Phase = KraidSunkPhase.FadeInBackground;
				return;
			case KraidSunkPhase.FadeInBackground:
				// The music request and the defeat flag run once, on the call where the fade
				// reports completion, because the phase then moves to Finished.
				if (!_background.AdvanceKraidRoomBackgroundFade(KraidBackdropSettledColours.KraidColours))
					return;
				_access.RequestKraidMusic(MusicRequest.SelectTrack(MusicTrack.Elevator));
				_room.Services.Bosses.SetDefeated(DefeatedBosses.AreaBoss);
				sunk.Phase = KraidSunkPhase.Finished;
				return;
			case KraidSunkPhase.Finished:
				// Finished is never left; once the camera is off the left edge, the body is marked
				// dead on each call.
				if (HasCameraLeftRoomLeftEdge(cameraX))
					KraidEncounterAccess.MarkKraidPartDead(body);
				return;
			default:
				throw new InvalidOperationException($"Undefined {nameof(KraidSunkPhase)} {sunk.Phase}.");
		}
	}

	/// <summary>
	/// Any nonzero camera X counts as having left. Only exactly 0 means the view is still at the
	/// room's left edge.
	/// </summary>
	private static bool HasCameraLeftRoomLeftEdge(int cameraX)
	{
		return cameraX != 0;
	}

	/// <summary>
	/// Nails lose RespawnsIfKilled so killed ones stay gone. The most recent nails and lints
	/// explode with small deaths, and the death-spike room change is published.
	/// </summary>
	internal void InitializeKraidDeath(KraidEnemyState state, KraidStageRun.Dying dying, SamusState samus)
	{
		state.Colours.ShowDeathArm();
		state.ArmState.StartAnimation(KraidPartSegment.ArmDyingOrPreparingToLunge);
		dying.Phase = KraidDeathPhase.FadeOut;
		dying.Head.Start(KraidHeadSegment.Death, state.HeadHold);
		foreach (RoomEnemyPlace nail in state.Parts.Nails)
			nail.Presence = nail.Presence.Without(EnemyPresence.RespawnsIfKilled);
		foreach (RoomEnemyOccupant nail in state.Parts.LatestNails)
			_deathsAndDrops.StartGenericEnemyDeath(nail, EnemyDeathExplosion.Small, samus);
		foreach (RoomEnemyOccupant lint in state.Parts.LatestLints)
			_deathsAndDrops.StartGenericEnemyDeath(lint, EnemyDeathExplosion.Small, samus);
		_passEvents.Publish(new KraidRoomChange(KraidObjectDefinitions.LiveDeathSpikes));
	}

	private void RunKraidDeathSink(RoomEnemyPlace body, KraidEnemyState state, KraidStageRun.Dying dying, SamusState samus)
	{
		_head.AdvanceKraidHeadAnimation(state, dying.Head);
		if (state.SinkRumbleWait.StepRunsOut())
		{
			_access.RequestKraidSound(KraidSoundDefinitions.RockSpit);
			state.SinkRumbleWait.LastFor(KraidArenaDefinitions.SinkSoundIntervalUpdates);
		}
		// The sink step is looked up at the Y before this update's one-pixel move. For example, a
		// body at 607 steps at row 607, moves to 608, and finishes on this same call.
		TakeKraidSinkStep(body);
		body.Position = body.Position.WithWholeY(body.Position.Y.Whole + 1);
		if (body.Position.Y.Whole < 608)
			return;
		// On reaching row 608, the arm and the remaining parts are removed and the camera returns
		// to normal tracking. Sixteen drops scatter around DeathDropOrigin, and the run becomes
		// Sunk.
		body.Contact = body.Contact.Without(EnemyContact.IgnoresSamus);
		state.Parts.Arm.Contact = state.Parts.Arm.Contact.With(EnemyContact.IgnoresSamus);
		state.Parts.Arm.Presence = state.Parts.Arm.Presence.With(EnemyPresence.Deleted);
		foreach (RoomEnemyPlace lint in state.Parts.Lints)
			KraidEncounterAccess.DeleteKraidPart(lint);
		KraidEncounterAccess.DeleteKraidPart(state.Parts.Foot);
		state.BodyState.Run = new KraidStageRun.Sunk(KraidSunkPhase.HideBody);
		_cameraDistance.Request(CameraDistanceMode.NormalTracking);
		_deathsAndDrops.SpawnEnemyDropScatter(EnemyDefinitionId.Kraid, 16, KraidArenaDefinitions.DeathDropOrigin.X, EnemyDropScatterDefinitions.WideArenaHorizontalScatter, KraidArenaDefinitions.DeathDropOrigin.Y, EnemyDropScatterDefinitions.ArenaBandVerticalScatter, samus);
		_presentation.FadeStepCount.Reset();
	}

	internal void TakeKraidSinkStep(RoomEnemyPlace body)
	{
		// Only rows listed in the sink schedule produce a step. Because the body moves down one
		// row per update, each scheduled row fires once. Its rock spawns at the block's pixel X,
		// and its room change is then published.
		KraidSinkStep? step = KraidSinkSchedule.StepAt(body.Position.Y.Whole);
		if (!step.HasValue)
			return;
		RoomObjectSpawnRequest<KraidRoomMutation> change = KraidObjects.ForSinkStep(step.Value);
		_background.SpawnKraidCeilingRock(change.Block.ToRoomPixels().X);
		_passEvents.Publish(new KraidRoomChange(change));
	}
}
