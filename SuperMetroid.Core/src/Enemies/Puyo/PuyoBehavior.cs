/*
 * Runs a hopping enemy as a state machine that advances once per update. RunPuyoMainAi dispatches
 * on state.Action: Grounded counts down a cooldown and then launches a hop, while Rising and
 * Falling dispatch again on AirborneMovement to move the enemy along a quadratic speed curve. The
 * next hop depends on horizontal distance to Samus and on weighted random tables fed by the room's
 * random generator and the frame counter. A blocked rise or a blocked horizontal step switches to
 * Dropping and may store a reversed direction in TurnBack, which the next hop uses instead of
 * facing Samus.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Puyo;

internal sealed partial class PuyoBehavior : IEnemySpecies, IEnemySpawnFactory<PuyoSpawnSettings>, IEnemyEntityFactory
{
	public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Puyo];

	/// <summary>
	/// Supplies the random generator used for every hop choice and for the dropped-bounce roll.
	/// </summary>
	private readonly EnemyRoomBinding _room;
	private readonly EnemyTerrain _terrain;
	/// <summary>
	/// Decides whether a blocked rise records a reversed direction for the next hop.
	/// </summary>
	private readonly PuyoCeilingTurnFromLastDraw _ceilingTurn;

	internal PuyoBehavior(EnemyRoomBinding room, EnemyTerrain terrain, PuyoCeilingTurnFromLastDraw ceilingTurn)
	{
		_room = room;
		_terrain = terrain;
		_ceilingTurn = ceilingTurn;
	}

	/// <summary>
	/// Only hops in NormalHops get their type re-chosen from distance and the weighted tables when
	/// a hop starts; other types are used as already set.
	/// </summary>
	private static bool IsNormalHop(PuyoHopType type) => PuyoHopDefinitions.NormalHops.Contains(type);

	/// <summary>
	/// The cooldown is built with HopCooldown + 1, the same value RunGroundedPuyo resets it to, so
	/// the first hop waits as long as later ones.
	/// </summary>
	internal static PuyoEnemyState InitializePuyo(PuyoSpawnSettings puyoSpawnSettings, RoomEnemyPlace place)
	{
		place.Frame = EnemyFrameId.PointAtOrigin;
		PuyoEnemyState state = new(PuyoAction.Grounded)
		{
			YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start,
			HopCooldownTimer = UpdateCountdown.For(puyoSpawnSettings.HopCooldown + 1),
			CurrentHop = PuyoHopType.NormalSmall,
			HopType = PuyoHopType.NormalSmall,
			Direction = HorizontalDirection.Right,
			InitialYSpeedCurvePlaceThreeQuarters = QuadraticSpeedCurvePlace.Start,
			InitialYSpeedCurvePlaceHalf = QuadraticSpeedCurvePlace.Start,
		};
		SetPuyoAnimation(place, state, PuyoSegment.GroundedFast);
		return state;
	}

	public EnemyOccupant Create(
		RoomEnemyOccupant occupant,
		PuyoSpawnSettings settings,
		RoomEnemyPlace place,
		EnemyCommonParticipation common) =>
		EnemyOccupant.Running(new PuyoEntity(this, occupant, place, common, settings));

	// ---- Puyo ---------------------------------------------------------

	private IdentityTable<PuyoAction, Action<PuyoSpawnSettings, RoomEnemyPlace, PuyoEnemyState, SamusState, RoomLevelData>> RunPuyoMainForPuyoAction => field ??= new(
		new Dictionary<PuyoAction, Action<PuyoSpawnSettings, RoomEnemyPlace, PuyoEnemyState, SamusState, RoomLevelData>>
		{
			[PuyoAction.Grounded] = (settings, place, state, samus, _) => RunGroundedPuyo(settings, place, state, samus),
			[PuyoAction.Rising] = (_, place, state, _, level) => RunAirbornePuyo(place, state, level, VerticalDirection.Up),
			[PuyoAction.Falling] = (_, place, state, _, level) => RunAirbornePuyo(place, state, level, VerticalDirection.Down),
		});

	private void RunPuyoMain(
		PuyoSpawnSettings puyoSpawnSettings,
		RoomEnemyPlace place,
		PuyoEnemyState state,
		SamusState samus,
		RoomLevelData level) =>
		RunPuyoMainForPuyoAction[state.Action](puyoSpawnSettings, place, state, samus, level);

	private void RunGroundedPuyo(
		PuyoSpawnSettings puyoSpawnSettings,
		RoomEnemyPlace place,
		PuyoEnemyState state,
		SamusState samus)
	{
		// The enemy stays grounded until Step reports the countdown has run out; the countdown is
		// then re-armed before the hop starts.
		if (!state.HopCooldownTimer.Step())
			return;
		state.Action = PuyoAction.Rising;
		state.HopCooldownTimer = UpdateCountdown.For(puyoSpawnSettings.HopCooldown + 1);
		InitiatePuyoHop(puyoSpawnSettings, place, state, samus);
	}

	private void InitiatePuyoHop(
		PuyoSpawnSettings puyoSpawnSettings,
		RoomEnemyPlace place,
		PuyoEnemyState state,
		SamusState samus)
	{
		// Distance uses whole pixels only; with HopDistance 48 and Samus 30 px away the pick is
		// NormalBig, at 48 px or more it is NormalSmall. This pick only selects which weighted
		// table is used below.
		if (IsNormalHop(state.HopType))
		{
			int distance = Math.Abs(samus.Position.X.Whole - place.Position.X.Whole);
			state.HopType = distance < puyoSpawnSettings.HopDistance
				? PuyoHopType.NormalBig
				: PuyoHopType.NormalSmall;
		}
		HorizontalDirection towardSamus = samus.Position.X.Whole < place.Position.X.Whole
			? HorizontalDirection.Left
			: HorizontalDirection.Right;
		// A pending TurnBack overrides facing Samus and is consumed here, so it affects exactly
		// one hop.
		state.Direction = state.TurnBack ?? towardSamus;
		state.TurnBack = null;
		// Drawn on every hop, even when the hop type is not normal and the number goes unused, so
		// the generator advances once per hop.
		int number = _room.Random.Generate();
		if (IsNormalHop(state.HopType))
		{
			WeightedRandomChoice<PuyoHopType> hopAfterHop = state.HopType == PuyoHopType.NormalSmall
				? PuyoHopDefinitions.HopAfterSmallHop
				: PuyoHopDefinitions.HopAfterLargerHop;
			state.HopType = hopAfterHop.Choose(number, place.FrameCounter);
		}
		// CurrentHop is the key into PuyoHopDefinitions.Hops for the whole airborne phase, even if
		// HopType is changed later in flight.
		state.CurrentHop = state.HopType;
		state.AirborneMovement = Hop(state).Movement;
		CalculateInitialPuyoHopSpeed(state);
	}

	/// <summary>
	/// Searches forward along the speed curve in LaunchSearchStep increments, summing each place's
	/// CoarseRise, until the sum exceeds JumpHeight. Example: with rises 0.5, 1.0, 1.5 and a height
	/// of 2 px, the sums are 0.5, 1.5, 3.0, so the third place is chosen. The do-while always takes
	/// at least one step.
	/// </summary>
	internal static void CalculateInitialPuyoHopSpeed(PuyoEnemyState state)
	{
		PuyoHopDefinition hop = Hop(state);
		SignedSixteenSixteen threshold = SignedSixteenSixteen.FromWholePixels(
			hop.JumpHeight);
		QuadraticSpeedCurvePlace speedPlace = QuadraticSpeedCurvePlace.Start;
		SignedSixteenSixteen accumulated = SignedSixteenSixteen.Zero;
		do
		{
			speedPlace += hop.LaunchSearchStep;
			accumulated = accumulated + speedPlace.Speed.CoarseRise;
		}
		while (accumulated <= threshold);

		state.YSpeedCurvePlace = speedPlace;
		state.InitialYSpeedCurvePlaceHalf = speedPlace.DividedBy(2);
		// Three quarters is built as a quarter plus the half; a launch place of 40 gives a half of
		// 20 and three quarters of 30, which SetPuyoAirborneAnimation uses as tilt thresholds.
		state.InitialYSpeedCurvePlaceThreeQuarters = speedPlace.DividedBy(4) + state.InitialYSpeedCurvePlaceHalf;
	}

	private static PuyoHopDefinition Hop(PuyoEnemyState state) => PuyoHopDefinitions.Hops[state.CurrentHop];

	// ---- Puyo airborne -------------------------------------------------

	private IdentityTable<PuyoAirborneMovement, Action<RoomEnemyPlace, PuyoEnemyState, RoomLevelData, VerticalDirection>> RunAirbornePuyoForPuyoAirborneMovement => field ??= new(
		new Dictionary<PuyoAirborneMovement, Action<RoomEnemyPlace, PuyoEnemyState, RoomLevelData, VerticalDirection>>
		{
			[PuyoAirborneMovement.NormalShortHop] = (place, state, level, heading) =>
				RunNormalPuyoHop(place, state, level, heading, PuyoSegment.GroundedSlow),
			[PuyoAirborneMovement.NormalBigHop] = (place, state, level, heading) =>
				RunNormalPuyoHop(place, state, level, heading, PuyoSegment.GroundedMedium),
			[PuyoAirborneMovement.NormalLongHop] = (place, state, level, heading) =>
				RunNormalPuyoHop(place, state, level, heading, PuyoSegment.GroundedFast),
			[PuyoAirborneMovement.GiantHop] = (place, state, level, heading) =>
				RunGiantPuyoHop(place, state, level, heading),
			[PuyoAirborneMovement.Dropping] = (place, state, level, _) =>
				RunDroppingPuyo(place, state, level),
			[PuyoAirborneMovement.Dropped] = (place, state, level, heading) =>
				RunDroppedPuyo(place, state, level, heading),
		});

	/// <summary>
	/// The heading comes from the action that called it, Up for Rising and Down for Falling.
	/// </summary>
	private void RunAirbornePuyo(
		RoomEnemyPlace place,
		PuyoEnemyState state,
		RoomLevelData level,
		VerticalDirection heading) =>
		RunAirbornePuyoForPuyoAirborneMovement[state.AirborneMovement](place, state, level, heading);

	private void RunNormalPuyoHop(
		RoomEnemyPlace place,
		PuyoEnemyState state,
		RoomLevelData level,
		VerticalDirection heading,
		PuyoSegment landingSegment)
	{
		if (!MovePuyo(place, state, level, heading))
			return;
		SetPuyoAnimation(place, state, landingSegment);
	}

	/// <summary>
	/// When MovePuyo ends the phase and no TurnBack is pending, HopType is set to NormalSmall and
	/// the enemy is grounded, overwriting any Dropping it set. With a TurnBack pending, the
	/// Dropping state is left in place.
	/// </summary>
	private void RunGiantPuyoHop(
		RoomEnemyPlace place,
		PuyoEnemyState state,
		RoomLevelData level,
		VerticalDirection heading)
	{
		if (!MovePuyo(place, state, level, heading))
			return;
		if (state.TurnBack is null)
		{
			state.HopType = PuyoHopType.NormalSmall;
			state.Action = PuyoAction.Grounded;
		}
		SetPuyoAnimation(place, state, PuyoSegment.GroundedSlow);
	}

	/// <summary>
	/// Falls by the hop's fixed DropSpeed instead of the curve; once the vertical move returns
	/// true, a random roll picks a big or small bounce and the enemy is grounded.
	/// </summary>
	private void RunDroppingPuyo(RoomEnemyPlace place, PuyoEnemyState state, RoomLevelData level)
	{
		if (!_terrain.MoveEnemyVertically(level, place, Hop(state).DropSpeed))
			return;
		state.HopType = PuyoHopDefinitions.BigDroppedBounce.IsTakenBy(
			_room.Random.Generate(),
			place.FrameCounter)
			? PuyoHopType.BigBounce
			: PuyoHopType.SmallBounce;
		state.Action = PuyoAction.Grounded;
	}

	/// <summary>
	/// Landing from a Dropped movement always queues a Giant hop next.
	/// </summary>
	private void RunDroppedPuyo(RoomEnemyPlace place, PuyoEnemyState state, RoomLevelData level, VerticalDirection heading)
	{
		if (!MovePuyo(place, state, level, heading))
			return;
		state.HopType = PuyoHopType.Giant;
		state.Action = PuyoAction.Grounded;
		SetPuyoAnimation(place, state, PuyoSegment.GroundedSlow);
	}

	/// <summary>
	/// Returns true when the airborne phase ends, either by a vertical move returning true or by a
	/// blocked horizontal move. Speed is capped at FastestSpeedPlace, and the horizontal move is
	/// skipped on an update where the vertical move already ended the phase.
	/// </summary>
	private bool MovePuyo(
		RoomEnemyPlace place,
		PuyoEnemyState state,
		RoomLevelData level,
		VerticalDirection heading)
	{
		QuadraticSpeedCurvePlace currentSpeedPlace = QuadraticSpeedCurvePlace
			.Min(state.YSpeedCurvePlace, PuyoHopDefinitions.FastestSpeedPlace);
		QuadraticCurveSpeed speed = currentSpeedPlace.Speed;
		SignedSixteenSixteen yDelta = speed.Toward(heading);

		if (_terrain.MoveEnemyVertically(level, place, yDelta))
		{
			if (heading == VerticalDirection.Up)
			{
				// A blocked rise reverses direction only when the ceiling-turn setting says so;
				// otherwise any pending TurnBack is cleared.
				if (!_ceilingTurn.TurnsBack)
				{
					state.TurnBack = null;
				}
				else
				{
					state.TurnBack = state.Direction.Reversed();
				}
				state.HopType = PuyoHopType.Dropping;
				state.AirborneMovement = PuyoAirborneMovement.Dropping;
			}
			else
			{
				state.Action = PuyoAction.Grounded;
			}
			return true;
		}

		SetPuyoAirborneAnimation(place, state, heading);
		// The curve place advances before the horizontal move, so the next update uses the new
		// speed whether or not the wall check ends the hop.
		state.StepAirbornePlace(Hop(state).CurveStep, heading);
		SignedSixteenSixteen xDelta = SignedSixteenSixteen.FromWholePixels(
			Hop(state).XPixels.Toward(state.Direction));
		if (!_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, xDelta))
			return false;
		// A blocked horizontal move always reverses direction for the next hop and starts a drop.
		state.TurnBack = state.Direction.Reversed();
		state.HopType = PuyoHopType.Dropping;
		state.AirborneMovement = PuyoAirborneMovement.Dropping;
		return true;
	}

	/// <summary>
	/// The tilt is mirrored: shouldStart is true when rising to the right or falling to the left.
	/// With the thresholds of 30 and 20 from the example above, a place of 30 or more selects the
	/// far tilt, 20 to 29 the normal tilt, and anything lower upright.
	/// </summary>
	private static void SetPuyoAirborneAnimation(RoomEnemyPlace place, PuyoEnemyState state, VerticalDirection heading)
	{
		bool shouldStart = (heading == VerticalDirection.Up) ==
			(state.Direction == HorizontalDirection.Right);
		PuyoSegment target = state.YSpeedCurvePlace >= state.InitialYSpeedCurvePlaceThreeQuarters
			? (shouldStart ? PuyoSegment.TiltedFarRight : PuyoSegment.TiltedFarLeft)
			: state.YSpeedCurvePlace >= state.InitialYSpeedCurvePlaceHalf
				? (shouldStart ? PuyoSegment.TiltedRight : PuyoSegment.TiltedLeft)
				: PuyoSegment.Upright;
		SetPuyoAnimation(place, state, target);
	}

	/// <summary>
	/// Restarts playback at the given segment each call, so repeated calls reset the animation.
	/// </summary>
	private static void SetPuyoAnimation(RoomEnemyPlace place, PuyoEnemyState state, PuyoSegment segment) =>
		state.Playback = EnemyAnimationPlayback.Start(place, PuyoAnimations.StartingWith(segment));

	/// <summary>
	/// Playback is read and written through the two lambdas, so the state object keeps ownership of
	/// the current playback.
	/// </summary>
	internal static void AdvancePuyoTypedAnimation(RoomEnemyPlace place, PuyoEnemyState puyoEnemyState)
	{
		EnemyAnimationPlayback.AdvanceSilently(
			place,
			puyoEnemyState,
			PuyoAnimations.Segments,
			state => state.Playback,
			(state, playback) => state.Playback = playback);
	}

	/// <summary>
	/// The per-update entry point; it passes only Samus and the level data on from the frame.
	/// </summary>
	internal void RunPuyoMainAi(
		PuyoSpawnSettings puyoSpawnSettings,
		RoomEnemyPlace place,
		PuyoEnemyState puyoEnemyState,
		IEnemyAiFrame frame)
	{
		RunPuyoMain(
			puyoSpawnSettings,
			place,
			puyoEnemyState,
			frame.Samus,
			frame.Level);
	}
}
