/*
 * Builds and runs a gunship made of three enemy places: a top hull, a bottom hull and an entrance
 * pad. Registering creations ties the top to the bottom parts, and a pad created through the top's
 * offer shares the top's pad piece state, so pad animations started from the top's side act on the
 * pad's own entity. BeginRoomLoad must run before the initializers, because they read the stored
 * scenario to choose between a descent from above Samus and a resting pose. Each update,
 * RunGunshipTopMain queues the hover sound, bobs the ship in landed phases, then dispatches on the
 * current phase. The phase handlers move Samus with the pieces, tick the shared phase timer, open
 * or close the pad, publish gunship events and advance GunshipState.Phase.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Gunship;

internal sealed partial class GunshipBehavior : IEnemyEntityFactory, IStateGraphNode
{
	private readonly EnemyPassEvents _passEvents;
	private readonly EnemyPartOffers _partOffers;
	private readonly EnemyAudioQueue _audio;
	private readonly SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileEngine _projectiles;
	private readonly EnemyRoomBinding _room;
	private readonly EnemyPlaces _places;
	private readonly EnemyPresentation _presentation;
	/// <summary>
	/// Written only by BeginRoomLoad and read by InitializeGunshipTop and
	/// InitializeGunshipBottomHull; until it is first set it holds the enum's default value.
	/// </summary>
	private GunshipLoadScenario _gunshipLoadScenario;
	/// <summary>
	/// One dust behaviour is shared by every liftoff cloud that FireUpGunshipEngines spawns.
	/// </summary>
	internal GunshipLiftoffDust.GunshipDustBehavior Dust { get; } = new();

	internal GunshipBehavior(
		EnemyAudioQueue audio,
		SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileEngine projectiles,
		EnemyRoomBinding room,
		EnemyPlaces places,
		EnemyPassEvents passEvents,
		EnemyPresentation presentation,
		EnemyPartOffers partOffers)
	{
		_partOffers = partOffers;
		_presentation = presentation;
		_passEvents = passEvents;
		_audio = audio;
		_projectiles = projectiles;
		_room = room;
		_places = places;
	}

	/// <summary>
	/// ShipTop spawns with plain settings, while ShipBottomEntrance gets CreateLoneBottom, whose
	/// entrance pad gets a fresh piece state that no top shares.
	/// </summary>
	public void OfferCreations(EnemySpeciesRegistrar registrar)
	{
		Ensure.NotNull(registrar, nameof(registrar)).Loads<EnemySpawnSettings>(
			[EnemyDefinitionId.ShipTop],
			CreateTop);
		registrar.Loads<GunshipSpawnSettings>(
			[EnemyDefinitionId.ShipBottomEntrance],
			CreateLoneBottom);
	}

	/// <summary>
	/// After the top entity exists, a PadJoining creator bound to this top's pieces is offered for
	/// ShipBottomEntrance. A bottom created through that offer reuses
	/// top.State.Pieces.EntrancePadPiece, so the pad openings and closings that this class starts
	/// on that piece are what the pad entity plays. The top is returned as running, and bottoms as
	/// placed only.
	/// </summary>
	private EnemyOccupant CreateTop(
		RoomEnemyOccupant occupant,
		EnemySpawnSettings settings,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		EnemyPopulationSurroundings surroundings)
	{
		var top = new GunshipTopEntity(this, occupant, place, common, surroundings);
		_partOffers.OfferLoaded<GunshipSpawnSettings>(
			EnemyDefinitionId.ShipBottomEntrance,
			new PadJoining(this, top.State.Pieces).CreateBottom);
		return EnemyOccupant.Running(top);
	}

	private EnemyOccupant CreateLoneBottom(
		RoomEnemyOccupant occupant,
		GunshipSpawnSettings settings,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		EnemyPopulationSurroundings surroundings) =>
		CreateBottom(occupant, settings, place, common, surroundings, StartingEntrancePadPiece());

	/// <summary>
	/// settings.Part decides the kind: EntrancePad keeps the given padPiece, and any other part
	/// becomes a bottom hull with a new piece state, ignoring padPiece. Only the hull branch needs
	/// surroundings, for Samus's position.
	/// </summary>
	private EnemyOccupant CreateBottom(
		RoomEnemyOccupant occupant,
		GunshipSpawnSettings settings,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		EnemyPopulationSurroundings surroundings,
		GunshipPieceState padPiece) =>
		EnemyOccupant.PlacedOnly(new GunshipBottomEntity(
			occupant,
			place,
			common,
			Ensure.NotNull(settings, nameof(settings)).Part == GunshipBottomPiece.EntrancePad
				? InitializeGunshipEntrancePad(place, padPiece)
				: InitializeGunshipBottomHull(
					place,
					Ensure.NotNull(surroundings, nameof(surroundings)).Samus)));

	/// <summary>
	/// A new playback is built on each call, so every caller gets its own piece state starting at
	/// BottomEntrancePad.
	/// </summary>
	private static GunshipPieceState StartingEntrancePadPiece() =>
		new(new AnimationPlayback<GunshipSegment>(
			GunshipAnimations.StartingWith(GunshipSegment.BottomEntrancePad), AnimationPlace.StartOfAnimation));

	internal void BeginRoomLoad(GunshipLoadScenario scenario)
	{
		_gunshipLoadScenario = scenario;
	}

	/// <summary>
	/// Called once the save prompt has been answered: it moves straight to WaitForExitPadToOpen and
	/// opens the pad with a 144-update timer. After that, the phase table raises Samus out.
	/// </summary>
	internal static void AnswerGunshipSavePrompt(GunshipTop top)
	{
		var look = Ensure.NotNull(top, nameof(top));
		RoomEnemyPlace place = look.Pieces.EntrancePad;
		look.Ship.Phase = GunshipPhase.WaitForExitPadToOpen;
		StartGunshipAnimation(
			place,
			look.Pieces.EntrancePadPiece,
			GunshipSegment.EntrancePadOpening);
		look.Ship.PhaseTimer = UpdateCountdown.For(144);
	}

	/// <summary>
	/// StepOnNextUpdate makes the new segment advance on the very next AdvanceGunshipAnimation call
	/// instead of waiting for the old clock to expire. The playback is then replaced from the start
	/// of the segment.
	/// </summary>
	private static void StartGunshipAnimation(
		RoomEnemyPlace place,
		GunshipPieceState gunshipPieceState,
		GunshipSegment segment)
	{
		place.AnimationClock.StepOnNextUpdate();
		gunshipPieceState.Playback = new AnimationPlayback<GunshipSegment>(
			GunshipAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation);
	}

	/// <summary>
	/// Nothing advances until the place's animation clock expires. The playback is copied to a
	/// local because PlaySilently takes it by ref and a property cannot be passed by ref, and the
	/// result is written back afterwards.
	/// </summary>
	internal static void AdvanceGunshipAnimation(RoomEnemyPlace place, GunshipPieceState piece)
	{
		if (!place.AnimationClock.Expire())
		{
			return;
		}

		AnimationPlayback<GunshipSegment> playback = piece.Playback;
		EnemyAnimationPlayback.PlaySilently(place, GunshipAnimations.Segments, ref playback);
		piece.Playback = playback;
	}

	/// <summary>
	/// Bottom hull and entrance pad are found as composite listing members relative to this top
	/// place. The top's pad piece starts fresh, and a PadJoining bottom later shares it.
	/// </summary>
	internal GunshipTop InitializeGunshipTop(RoomEnemyPlace place, SamusState samus)
	{
		var pieces = new GunshipPieces(
			place,
			EnemyCompositeListing.Member<GunshipMember>(
				_places,
				place,
				GunshipPartListingDefinitions.Listing,
				GunshipMember.TopHull,
				GunshipMember.BottomHull),
			EnemyCompositeListing.Member<GunshipMember>(
				_places,
				place,
				GunshipPartListingDefinitions.Listing,
				GunshipMember.TopHull,
				GunshipMember.EntrancePad),
			StartingEntrancePadPiece());
		place.Processing = place.Processing.With(EnemyProcessing.Animates);
		place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
		var shipPiece = new GunshipPieceState(EnemyAnimationPlayback.Start(
			place,
			GunshipAnimations.StartingWith(GunshipSegment.TopHull)));

		GunshipState gunshipState;
		// Ceres escape: the top starts 17 pixels above Samus and descends, and an engine timer of
		// 1 queues the hover sound on the first update. Otherwise the top rises 25 pixels from its
		// spawn Y, which becomes the bob base, with the first sound after 71 updates.
		if (_gunshipLoadScenario == GunshipLoadScenario.EscapingCeres)
		{
			place.Position = OffRoomPlaces.WithWholeY(place.Position, samus.Position.Y.Whole - 17);
			gunshipState = new GunshipState(GunshipPhase.DescendAfterCeres)
			{
				EngineSoundTimer = UpdateCountdown.For(1)
			};
		}
		else
		{
			// The ushort cast wraps if the spawn Y is below 25.
			place.Position = place.Position.WithWholeY((ushort)(place.Position.Y.Whole - 25));
			gunshipState = new GunshipState(GunshipPhase.Idle)
			{
				BaseY = place.Position.Y.Whole,
				EngineSoundTimer = UpdateCountdown.For(71)
			};
		}

		// A one-update bob timer makes the first bob step happen on the first update of a bobbing
		// phase.
		gunshipState.BobTimer = UpdateCountdown.LastingOneUpdate();
		gunshipState.Bob = GunshipIdleBob.First;
		_passEvents.Publish(new EnemyGlowStarted(new EnemyGlowStart(
			ColourEffectId.GunshipGlow,
			pieces)));
		return new GunshipTop(pieces, shipPiece, gunshipState);
	}

	private static void PrepareGunshipBottomPlace(RoomEnemyPlace place)
	{
		place.Processing = place.Processing.With(EnemyProcessing.Animates);
		place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
	}

	private GunshipPieceState InitializeGunshipEntrancePad(
		RoomEnemyPlace place,
		GunshipPieceState piece)
	{
		PrepareGunshipBottomPlace(place);
		place.AnimationClock.Restart();
		// listedBefore maps a distance to the place listed that many entries before this pad. The
		// pad's starting Y is computed from those places' Y values.
		Func<int, RoomEnemyPlace> listedBefore = EnemyCompositeListing.PlacesBefore(_places, place);
		place.Position = OffRoomPlaces.WithWholeY(
			place.Position,
			GunshipPadBorrowedHeight.Start(
				distance => listedBefore(distance).Position.Y.Whole));
		return Ensure.NotNull(piece, nameof(piece));
	}

	private GunshipPieceState InitializeGunshipBottomHull(RoomEnemyPlace place, SamusState samus)
	{
		PrepareGunshipBottomPlace(place);
		var gunshipPieceState = new GunshipPieceState(EnemyAnimationPlayback.Start(
			place,
			GunshipAnimations.StartingWith(GunshipSegment.BottomHull)));
		// Paired with the top: when escaping Ceres the hull sits 23 below Samus, against the top's
		// 17 above, so they are 40 apart. Otherwise it drops 15 from its spawn Y, while the top
		// rises 25.
		if (_gunshipLoadScenario == GunshipLoadScenario.EscapingCeres)
		{
			place.Position = OffRoomPlaces.WithWholeY(
				place.Position,
				samus.Position.Y.Whole + 23);
		}
		else
		{
			place.Position = place.Position.WithWholeY(
				(ushort)(place.Position.Y.Whole + 15));
		}

		return gunshipPieceState;
	}

	/// <summary>
	/// Built once on first use and then cached. The timer-only phases advance when their timer
	/// ends. HandleSaveConfirmation republishes its prompt request on every update until something
	/// else changes the phase, for example AnswerGunshipSavePrompt.
	/// </summary>
	private IdentityTable<GunshipPhase, Action<RoomEnemyPlace, GunshipTop, SamusState, GameplayAction>>
		RunGunshipTopMainForGunshipPhase => _runGunshipTopMainForGunshipPhase ??= new(
			new Dictionary<GunshipPhase, Action<RoomEnemyPlace, GunshipTop, SamusState, GameplayAction>>
			{
				[GunshipPhase.DescendAfterCeres] = (top, ship, samus, _) =>
					DescendPostCeresGunship(top, ship.Ship, ship.Pieces, samus),
				[GunshipPhase.ApplyLandingBrakes] = (top, ship, samus, _) =>
					BouncePostCeresGunship(top, ship.Ship, ship.Pieces, samus),
				[GunshipPhase.WaitForLandingEntranceToOpen] = (_, ship, _, _) =>
				{
					if (TickGunshipPhaseTimer(ship.Ship))
					{
						ship.Ship.Phase = GunshipPhase.EjectSamus;
					}
				},
				[GunshipPhase.EjectSamus] = (_, ship, samus, _) =>
					RaisePostCeresSamus(ship.Ship, ship.Pieces, samus),
				[GunshipPhase.FinishLanding] = (_, ship, samus, _) =>
				{
					if (TickGunshipPhaseTimer(ship.Ship))
					{
						ship.Ship.Phase = GunshipPhase.Idle;
						samus.Control.Unlock();
						_passEvents.Publish(new GunshipEvent(GunshipFrameEvent.LandingCompleted));
					}
				},
				[GunshipPhase.Idle] = (top, ship, samus, newlyPressedControllerInput) =>
					HandleIdleGunshipEntrance(top, ship.Ship, ship.Pieces, samus, newlyPressedControllerInput),
				[GunshipPhase.WaitForEntranceToOpen] = (_, ship, _, _) =>
				{
					if (TickGunshipPhaseTimer(ship.Ship))
					{
						ship.Ship.Phase = GunshipPhase.LowerSamus;
					}
				},
				[GunshipPhase.LowerSamus] = (_, ship, samus, _) =>
					LowerSamusIntoGunship(ship.Ship, ship.Pieces, samus),
				[GunshipPhase.WaitForEntranceToClose] = (_, ship, _, _) =>
				{
					if (TickGunshipPhaseTimer(ship.Ship))
					{
						ship.Ship.Phase = GunshipPhase.BeginLiftoffOrRestoreSamus;
					}
				},
				[GunshipPhase.BeginLiftoffOrRestoreSamus] = (_, ship, samus, _) =>
					RestoreSamusInGunship(ship.Ship, samus),
				[GunshipPhase.HandleSaveConfirmation] = (_, ship, _, _) =>
					_passEvents.Publish(new GunshipSavePromptRequested(new GunshipSavePrompt(ship))),
				[GunshipPhase.WaitForExitPadToOpen] = (_, ship, _, _) =>
				{
					if (TickGunshipPhaseTimer(ship.Ship))
					{
						ship.Ship.Phase = GunshipPhase.RaiseSamus;
					}
				},
				[GunshipPhase.RaiseSamus] = (_, ship, samus, _) =>
					RaiseSamusOutOfGunship(ship.Ship, ship.Pieces, samus),
				[GunshipPhase.FinishSamusExit] = (_, ship, samus, _) =>
				{
					if (TickGunshipPhaseTimer(ship.Ship))
					{
						ship.Ship.Phase = GunshipPhase.Idle;
						samus.Control.Unlock();
						_passEvents.Publish(new GunshipEvent(GunshipFrameEvent.ExitCompleted));
					}
				},
				[GunshipPhase.WaitForEngines] = (_, ship, _, _) => WaitForGunshipEngines(ship.Ship),
				[GunshipPhase.FireUpEngines] = (top, ship, samus, _) =>
					FireUpGunshipEngines(top, ship.Ship, ship.Pieces, samus),
				[GunshipPhase.SteadyLiftoff] = (top, ship, samus, _) =>
					LiftGunshipAtConstantSpeed(top, ship.Pieces, ship.Ship, samus),
				[GunshipPhase.AcceleratingLiftoff] = (top, ship, samus, _) =>
					AccelerateEscapingGunship(top, ship.Pieces, ship.Ship, samus),
				[GunshipPhase.MoveAccelerating] = (top, ship, samus, _) =>
					MoveEscapingGunship(top, ship.Pieces, ship.Ship, samus)
			});
	private IdentityTable<GunshipPhase, Action<
		RoomEnemyPlace,
		GunshipTop,
		SamusState,
		GameplayAction>>? _runGunshipTopMainForGunshipPhase;

	/// <summary>
	/// Adapter target for RunGunshipMainAi. After its first expiry, the hover sound repeats every
	/// 70 updates in every phase. The phase is read before bobbing, so the handler is always chosen
	/// from the phase at the start of the update.
	/// </summary>
	internal void RunGunshipTopMain(
		RoomEnemyPlace top,
		GunshipTop ship,
		SamusState samus,
		GameplayAction newlyPressedControllerInput)
	{
		GunshipState gunshipState = ship.Ship;
		GunshipPieces gunshipPieces = ship.Pieces;
		if (gunshipState.EngineSoundTimer.StepEnds())
		{
			_audio.QueueEnemySound(
				EnemySound.GunshipHover,
				SoundRequestPriority.Normal);
			gunshipState.EngineSoundTimer = UpdateCountdown.For(70);
		}

		GunshipPhase phase = gunshipState.Phase;
		if (BobsWhileLanded(phase))
		{
			StepGunshipBob(gunshipState, gunshipPieces);
		}

		RunGunshipTopMainForGunshipPhase[phase](top, ship, samus, newlyPressedControllerInput);
	}

	/// <summary>
	/// Above Y 768 the fast speed is used, otherwise the slow one; Samus and every piece move by
	/// the same fractional delta. Once the top reaches Y 1119 or lower in the room, the three
	/// pieces snap to 1119, 1159 and 1118, the pad sitting one pixel above the top, and braking
	/// starts.
	/// </summary>
	private static void DescendPostCeresGunship(
		RoomEnemyPlace top,
		GunshipState gunshipState,
		GunshipPieces gunshipPieces,
		SamusState samus)
	{
		SignedSixteenSixteen descentSpeed = top.Position.Y.Whole < 768
			? GunshipMotionDefinitions.FastDescentSpeed
			: GunshipMotionDefinitions.SlowDescentSpeed;
		MoveGunshipAndSamusVertically(samus, gunshipPieces, descentSpeed);
		if (top.Position.Y.Whole < 1119)
		{
			return;
		}

		RoomEnemyPlace bottom = gunshipPieces.Bottom;
		RoomEnemyPlace entrancePad = gunshipPieces.EntrancePad;
		top.Position = top.Position.WithWholeY(1119);
		bottom.Position = bottom.Position.WithWholeY(1159);
		entrancePad.Position = entrancePad.Position.WithWholeY(1118);
		gunshipState.Phase = GunshipPhase.ApplyLandingBrakes;
		gunshipState.LandingBrake = GunshipLandingBrake.First;
	}

	/// <summary>
	/// Each update applies the current brake entry's YDelta to Samus and every piece, then follows
	/// Next. The final entry's delta is also applied, before the landing setup runs. That setup
	/// records BaseY for bobbing and the later Samus movement, places Samus at top X + 1 (also
	/// written as her previous X), and opens the pad for 144 updates.
	/// </summary>
	internal void BouncePostCeresGunship(
		RoomEnemyPlace top,
		GunshipState gunshipState,
		GunshipPieces gunshipPieces,
		SamusState samus)
	{
		GunshipLandingBrake landingBrake = gunshipState.LandingBrake;
		int yDelta = landingBrake.YDelta;
		samus.Position += new Offset16<RoomPixels>(0, yDelta);
		foreach (RoomEnemyPlace piece in gunshipPieces.All)
		{
			piece.Position = piece.Position.WithWholeY((ushort)(piece.Position.Y.Whole + yDelta));
		}

		if (landingBrake.Next is not { } next)
		{
			RoomEnemyPlace entrancePad = gunshipPieces.EntrancePad;
			gunshipState.Phase = GunshipPhase.WaitForLandingEntranceToOpen;
			gunshipState.BaseY = top.Position.Y.Whole;
			gunshipState.BobTimer = UpdateCountdown.LastingOneUpdate();
			gunshipState.Bob = GunshipIdleBob.First;
			samus.Position = samus.Position.WithWholeX((ushort)(top.Position.X.Whole + 1));
			samus.WritePreviousXPosition(samus.Position.X.Whole);
			StartGunshipAnimation(
				entrancePad,
				gunshipPieces.EntrancePadPiece,
				GunshipSegment.EntrancePadOpening);
			gunshipState.PhaseTimer = UpdateCountdown.For(144);
			_passEvents.Publish(new GunshipEvent(GunshipFrameEvent.LandingPadOpened));
			_audio.QueueEnemySound(
				RoomSound.GunshipPadOpening,
				SoundRequestPriority.Normal);
		}
		else
		{
			gunshipState.LandingBrake = next;
		}
	}

	/// <summary>
	/// Samus rises 1 pixel per update, and the pad starts closing at the first Y below BaseY - 30.
	/// For example, with BaseY 1100 she stops at 1069.
	/// </summary>
	private void RaisePostCeresSamus(
		GunshipState gunshipState,
		GunshipPieces gunshipPieces,
		SamusState samus)
	{
		samus.Position -= new Offset16<RoomPixels>(0, 1);
		if (samus.Position.Y.Whole >= gunshipState.BaseY - 30)
		{
			return;
		}

		RoomEnemyPlace entrancePad = gunshipPieces.EntrancePad;
		gunshipState.Phase = GunshipPhase.FinishLanding;
		StartGunshipAnimation(entrancePad, gunshipPieces.EntrancePadPiece, GunshipSegment.EntrancePadClosing);
		gunshipState.PhaseTimer = UpdateCountdown.For(144);
		_passEvents.Publish(new GunshipEvent(GunshipFrameEvent.LandingPadClosed));
	}

	/// <summary>
	/// The same fractional delta is applied to Samus and to each piece, so they keep their relative
	/// offsets.
	/// </summary>
	private static void MoveGunshipAndSamusVertically(
		SamusState samus,
		GunshipPieces gunshipPieces,
		SignedSixteenSixteen delta)
	{
		samus.Position = samus.Position.WithY(samus.Position.Y.MovedBy(delta));
		foreach (RoomEnemyPlace piece in gunshipPieces.All)
		{
			piece.Position = piece.Position.WithY(piece.Position.Y.MovedBy(delta));
		}
	}

	private static bool BobsWhileLanded(GunshipPhase phase) =>
		GunshipPhaseDefinitions.BobbingWhileLanded.Contains(phase);

	/// <summary>
	/// Only on the update the bob timer's Step succeeds, the next timer is loaded from the current
	/// bob entry, its YDelta is added to every piece, and the chain moves to bob.Next.
	/// </summary>
	internal static void StepGunshipBob(GunshipState gunshipState, GunshipPieces gunshipPieces)
	{
		if (!gunshipState.BobTimer.Step())
		{
			return;
		}

		GunshipIdleBob bob = gunshipState.Bob;
		gunshipState.BobTimer = UpdateCountdown.For(bob.Timer);
		int pixelDelta = bob.YDelta;
		foreach (RoomEnemyPlace piece in gunshipPieces.All)
		{
			piece.Position = piece.Position.WithWholeY((ushort)(piece.Position.Y.Whole + pixelDelta));
		}

		gunshipState.Bob = bob.Next;
	}

	/// <summary>
	/// Entry needs a newly pressed Down, movement type 0, and a position relative to the top with X
	/// in (-8, 8] and Y in (-64, 0]. For example, Samus at X 1160 with the top at 1152 gives 8,
	/// which is accepted, while 1144 gives -8, which is rejected.
	/// </summary>
	private void HandleIdleGunshipEntrance(
		RoomEnemyPlace top,
		GunshipState gunshipState,
		GunshipPieces gunshipPieces,
		SamusState samus,
		GameplayAction newlyPressedControllerInput)
	{
		if (!GameplayActions.HasAny(newlyPressedControllerInput, GameplayAction.Down))
		{
			return;
		}

		int distanceX = samus.Position.X.Whole - top.Position.X.Whole;
		int distanceY = samus.Position.Y.Whole - top.Position.Y.Whole;
		if (distanceX > -8 &&
			distanceX <= 8 &&
			distanceY > -64 &&
			distanceY <= 0 &&
			samus.ReadMovementType() == 0)
		{
			RoomEnemyPlace entrancePad = gunshipPieces.EntrancePad;
			gunshipState.Phase = GunshipPhase.WaitForEntranceToOpen;
			// When Samus's X is already 1152 it is left alone; otherwise it snaps to the top's X.
			if (samus.Position.X.Whole != 1152)
			{
				samus.Position = samus.Position.WithWholeX(top.Position.X.Whole);
				samus.WritePreviousXPosition(samus.Position.X.Whole);
			}

			SamusPoseMetadata.ApplyForwardFacingPoseSetup(samus);
			samus.Control.EnterGunship();
			// The pad is put one pixel above the top before it opens, the same offset
			// PlaceGunshipAroundSamus keeps.
			entrancePad.Position = entrancePad.Position.WithWholeY(top.Position.Y.Whole - 1);
			StartGunshipAnimation(entrancePad, gunshipPieces.EntrancePadPiece, GunshipSegment.EntrancePadOpening);
			gunshipState.PhaseTimer = UpdateCountdown.For(144);
			_passEvents.Publish(new GunshipEvent(GunshipFrameEvent.EntryStarted));
			_audio.QueueEnemySound(
				RoomSound.GunshipPadOpening,
				SoundRequestPriority.Normal);
		}
	}

	private static bool TickGunshipPhaseTimer(GunshipState gunshipState) =>
		gunshipState.PhaseTimer.StepEnds();

	/// <summary>
	/// Samus sinks 2 pixels per update, and the pad starts closing once her Y reaches BaseY + 18.
	/// </summary>
	private void LowerSamusIntoGunship(
		GunshipState gunshipState,
		GunshipPieces gunshipPieces,
		SamusState samus)
	{
		samus.Position += new Offset16<RoomPixels>(0, 2);
		if (samus.Position.Y.Whole < gunshipState.BaseY + 18)
		{
			return;
		}

		RoomEnemyPlace entrancePad = gunshipPieces.EntrancePad;
		gunshipState.Phase = GunshipPhase.WaitForEntranceToClose;
		StartGunshipAnimation(entrancePad, gunshipPieces.EntrancePadPiece, GunshipSegment.EntrancePadClosing);
		gunshipState.PhaseTimer = UpdateCountdown.For(144);
		_passEvents.Publish(new GunshipEvent(GunshipFrameEvent.EntryPadClosing));
	}

	/// <summary>
	/// With the timebomb event set, nothing is restored and takeoff begins after a 5-update wait.
	/// Otherwise each update restores energy through SamusEnergyRestoration with 2, and ammo by up
	/// to 2, staying in this phase until all seven values are at their maximum. For example,
	/// missiles go 97, 99, 100.
	/// </summary>
	private void RestoreSamusInGunship(GunshipState gunshipState, SamusState samus)
	{
		if (_room.Services.Events.Has(StoryEvent.ZebesTimebombSet))
		{
			gunshipState.Phase = GunshipPhase.WaitForEngines;
			gunshipState.PhaseTimer = UpdateCountdown.For(5);
			_passEvents.Publish(new GunshipEvent(GunshipFrameEvent.EscapeTakeoffStarted));
			return;
		}

		SamusEnergyRestoration.Restore(
			samus, 2);
		samus.Missiles = RestoreStep(samus.Missiles, samus.MaxMissiles);
		samus.SuperMissiles = RestoreStep(samus.SuperMissiles, samus.MaxSuperMissiles);
		samus.PowerBombs = RestoreStep(samus.PowerBombs, samus.MaxPowerBombs);
		if (samus.ReserveEnergy < samus.MaxReserveEnergy || samus.Health < samus.MaxHealth ||
			samus.Missiles < samus.MaxMissiles || samus.SuperMissiles < samus.MaxSuperMissiles ||
			samus.PowerBombs < samus.MaxPowerBombs)
		{
			return;
		}

		gunshipState.Phase = GunshipPhase.HandleSaveConfirmation;
	}

	/// <summary>
	/// Samus rises 2 pixels per update, and the pad closes at the first Y below BaseY - 30.
	/// </summary>
	private void RaiseSamusOutOfGunship(
		GunshipState gunshipState,
		GunshipPieces gunshipPieces,
		SamusState samus)
	{
		samus.Position -= new Offset16<RoomPixels>(0, 2);
		if (samus.Position.Y.Whole >= gunshipState.BaseY - 30)
		{
			return;
		}

		RoomEnemyPlace entrancePad = gunshipPieces.EntrancePad;
		gunshipState.Phase = GunshipPhase.FinishSamusExit;
		StartGunshipAnimation(entrancePad, gunshipPieces.EntrancePadPiece, GunshipSegment.EntrancePadClosing);
		gunshipState.PhaseTimer = UpdateCountdown.For(144);
		_passEvents.Publish(new GunshipEvent(GunshipFrameEvent.ExitPadClosing));
		_audio.QueueEnemySound(
			RoomSound.GunshipPadClosing,
			SoundRequestPriority.Normal);
	}

	/// <summary>
	/// When the phase timer ends, the takeoff look is shown once and the engines start firing.
	/// </summary>
	internal void WaitForGunshipEngines(GunshipState gunshipState)
	{
		if (!TickGunshipPhaseTimer(gunshipState))
		{
			return;
		}

		_presentation.ShowLook(GunshipTakeoffDefinitions.TakeoffLook);
		gunshipState.Phase = GunshipPhase.FireUpEngines;
	}

	/// <summary>
	/// The direction comes from whether the rumble's age falls in the second half of the
	/// RumbleShakesDown pattern. The step is 1 pixel before age 64 and 2 from then on. Samus moves
	/// first and the pieces are re-placed around her. Clouds spawn on the update whose post-step
	/// age equals 64, and liftoff begins when Step reports the rumble has ended.
	/// </summary>
	private void FireUpGunshipEngines(
		RoomEnemyPlace top,
		GunshipState gunshipState,
		GunshipPieces gunshipPieces,
		SamusState samus)
	{
		UpdateCountdown rumble = gunshipState.Rumble;
		int rumbleAge = rumble.Age;
		VerticalDirection rumbleDirection = GunshipTakeoffDefinitions.RumbleShakesDown.IsInSecondHalfAt(rumbleAge)
			? VerticalDirection.Down
			: VerticalDirection.Up;
		int rumbleStep = TowardDirection.Toward(
			rumbleAge < 64 ? 1 : 2,
			rumbleDirection);
		samus.Position += new Offset16<RoomPixels>(0, rumbleStep);
		PlaceGunshipAroundSamus(top, gunshipPieces, samus.Position.Y.Whole);
		bool riseBegins = rumble.Step();
		if (rumble.Age == 64)
		{
			foreach (GunshipDustPlacement offset in GunshipDustDefinitions.LiftoffClouds)
			{
				GunshipLiftoffDust.SpawnCloud(_projectiles, Dust, offset, samus);
			}
		}

		if (riseBegins)
		{
			gunshipState.Phase = GunshipPhase.SteadyLiftoff;
		}
	}

	/// <summary>
	/// The ship rises 2 pixels per update until the top's Y drops below 896; then acceleration
	/// starts from EscapeStartVelocity.
	/// </summary>
	private static void LiftGunshipAtConstantSpeed(
		RoomEnemyPlace top,
		GunshipPieces gunshipPieces,
		GunshipState gunshipState,
		SamusState samus)
	{
		MoveGunshipAndSamusToY(top, gunshipPieces, samus, samus.Position.Y.Whole - 2);
		if (top.Position.Y.Whole < 896)
		{
			gunshipState.Phase = GunshipPhase.AcceleratingLiftoff;
			gunshipState.EscapeVelocity = GunshipMotionDefinitions.EscapeStartVelocity;
		}
	}

	/// <summary>
	/// EscapeTakeoffCompleted is published on the update the top first goes above Y 256, because
	/// the phase changes then. MoveAccelerating keeps the same motion without this check.
	/// </summary>
	private void AccelerateEscapingGunship(
		RoomEnemyPlace top,
		GunshipPieces gunshipPieces,
		GunshipState gunshipState,
		SamusState samus)
	{
		MoveEscapingGunship(top, gunshipPieces, gunshipState, samus);
		if (top.Position.Y.Whole < 256)
		{
			gunshipState.Phase = GunshipPhase.MoveAccelerating;
			_passEvents.Publish(new GunshipEvent(GunshipFrameEvent.EscapeTakeoffCompleted));
		}
	}

	/// <summary>
	/// Velocity grows before it is used, so the first move already uses the accelerated value. It
	/// is subtracted from Samus's kinematic Y, and then the pieces follow her whole Y.
	/// </summary>
	private static void MoveEscapingGunship(
		RoomEnemyPlace top,
		GunshipPieces gunshipPieces,
		GunshipState gunshipState,
		SamusState samus)
	{
		gunshipState.AccelerateEscape();
		samus.Kinematics.Position = samus.Kinematics.Position.WithY(
			samus.Kinematics.Position.Y.MovedBy(
				-gunshipState.EscapeVelocity.ToSixteenSixteenDelta()));
		MoveGunshipAndSamusToY(top, gunshipPieces, samus, samus.Position.Y.Whole);
	}

	private static void MoveGunshipAndSamusToY(
		RoomEnemyPlace top,
		GunshipPieces gunshipPieces,
		SamusState samus,
		int samusY)
	{
		samus.Position = samus.Position.WithWholeY(samusY);
		PlaceGunshipAroundSamus(top, gunshipPieces, samusY);
	}

	/// <summary>
	/// The pad is set after the top because its Y is read back from the top's new position: one
	/// pixel above it.
	/// </summary>
	private static void PlaceGunshipAroundSamus(RoomEnemyPlace top, GunshipPieces gunshipPieces, int samusY)
	{
		RoomEnemyPlace bottom = gunshipPieces.Bottom;
		RoomEnemyPlace entrancePad = gunshipPieces.EntrancePad;
		top.Position = OffRoomPlaces.WithWholeY(top.Position, samusY - GunshipMotionDefinitions.TopHullAboveSamus);
		entrancePad.Position = OffRoomPlaces.WithWholeY(entrancePad.Position, top.Position.Y.Whole - 1);
		bottom.Position = OffRoomPlaces.WithWholeY(bottom.Position, samusY + GunshipMotionDefinitions.BottomHullBelowSamus);
	}

	/// <summary>
	/// Adds 2 capped at maximum, so 99 of 100 becomes 100; a value at or above maximum is returned
	/// unchanged.
	/// </summary>
	private static int RestoreStep(int current, int maximum) =>
		current >= maximum
			? current
			: Math.Min(current + 2, maximum);

	internal void RunGunshipMainAi(
		RoomEnemyPlace place,
		GunshipTop ship,
		IEnemyAiFrame frame) =>
		RunGunshipTopMain(
			place,
			ship,
			frame.Samus,
			frame.NewlyPressedControllerInput);

	private static GunshipPieces Pieces(GunshipPieces gunshipPieces) => gunshipPieces;

	private sealed partial class PadJoining(GunshipBehavior species, GunshipPieces pieces) : IStateGraphNode
	{
		/// <summary>
		/// Forwards to the species with the joined top's pad piece, so this pad shares state with
		/// that top.
		/// </summary>
		internal EnemyOccupant CreateBottom(
			RoomEnemyOccupant occupant,
			GunshipSpawnSettings settings,
			RoomEnemyPlace place,
			EnemyCommonParticipation common,
			EnemyPopulationSurroundings surroundings) =>
			species.CreateBottom(occupant, settings, place, common, surroundings, pieces.EntrancePadPiece);
	}
}
