namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

/// <summary>Torizo's movement: the initialisation the level runs once per Torizo, Bomb Torizo's active-state
/// gates, and the per-motion body steps (walk, stand, leap), including the earthquake shake it starts on landing.</summary>
sealed partial class TorizoMovement : IStateGraphNode
{
	/// <summary>The shake started when Torizo lands: medium strength, vertical, across the room's blocks.</summary>
	private static readonly EarthquakeShake LandingShake = new(EarthquakeStrength.Medium, EarthquakeDirection.Vertical, EarthquakeReach.RoomBlocks);

	/// <summary>Below this health Bomb Torizo's gut blows up.</summary>
	private const int BombTorizoBlowUpThreshold = 350;

	/// <summary>Below this health Bomb Torizo's face blows up.</summary>
	private const int BombTorizoFaceBlowUpThreshold = 100;

	/// <summary>The room's walker, for <see cref="EnemyTerrain"/>.</summary>
	private readonly EnemyRoomBinding _room;

	/// <summary>Torizo's walk and body-fall sensors.</summary>
	private readonly EnemyTerrain _terrain;

	/// <summary>The room earthquake the landing shake is started on.</summary>
	private readonly RoomEarthquake _earthquake;

	/// <summary>The body's animation authority.</summary>
	private readonly TorizoBody _body;

	/// <summary>The per-motion step over <c>state.Motion</c>, built once on first use.</summary>
	private IdentityTable<TorizoBodyMotion, Action<RoomEnemyPlace, TorizoEnemyState, RoomLevelData>>? _motionSteps;

	/// <summary>Builds movement with the siblings it leans on.</summary>
	internal TorizoMovement(EnemyRoomBinding room, EnemyTerrain terrain, RoomEarthquake earthquake, TorizoBody body)
	{
		_room = room;
		_terrain = terrain;
		_earthquake = earthquake;
		_body = body;
	}

	/// <summary>Builds a fresh Torizo's state. A Torizo already defeated is deleted; otherwise it is placed at the
	/// variant's start, held still and falling at resting speed, and the variant's secret code is granted when the
	/// controller input matches its chord.</summary>
	internal TorizoEnemyState InitializeTorizo(RoomEnemyPlace torizo, TorizoVariant variant, SamusState samus, GameplayAction controllerInput)
	{
		// The state is built before the defeated check, so a deleted Torizo still gets a state
		// with the initial posture.
		TorizoEnemyState state = new(variant)
		{
			Posture = TorizoPosture.Initial,
		};

		// A Torizo already defeated places nothing.
		if (_room.Services.Bosses.IsDefeated(DefeatedBosses.AreaTorizo))
		{
			// Returns before any placement, so a deleted Torizo keeps its prior position, hitbox
			// and frame.
			torizo.Presence = torizo.Presence.With(EnemyPresence.Deleted);
			return state;
		}

		// Position, animation, processing, hitbox and frame come from the variant's start definition.
		TorizoInitializationDefinition def = variant.Start;
		torizo.Position = torizo.Position.WithWhole(def.Position);
		state.BodyPlayback = TorizoAnimations.Start(def.Animation);
		torizo.Processing = torizo.Processing.With(def.Processing);
		torizo.CollidesByFrameHitboxes = true;
		torizo.Radius = def.Radius;
		torizo.AnimationClock.Restart();
		torizo.Shading = state.Colours.Shading;
		torizo.Frame = def.InitialFrame;
		state.Motion = TorizoBodyMotion.HoldingStill;
		state.Velocity = PixelVelocity<RoomPixels>.Zero;
		// Starting at resting speed means the first ground contact under gravity does not shake
		// the room.
		state.FallAtRestingSpeed();
		TorizoBody.ShowLook(torizo, state, variant.StatueColouring);

		// The variant's secret code is granted when the controller input at creation matches its chord.
		TorizoSecretCode? secretCode = variant.SecretCode;
		// The input must equal the chord exactly, so holding extra buttons grants nothing.
		if (secretCode is not null && controllerInput == secretCode.Chord)
		{
			secretCode.GrantTo(samus);
		}

		return state;
	}

	/// <summary>Bomb Torizo's active state: below the health thresholds it starts the gut, then the face blow-up
	/// animation; otherwise it moves the body.</summary>
	internal void RunBombTorizoActiveState(RoomEnemyOccupant occupant, RoomEnemyPlace torizo, TorizoEnemyState state, RoomLevelData level)
	{
		_body.MaybeSpawnLowHealthDrool(occupant, torizo, state);
		// Gut is checked before face, so health dropping straight below 100 still starts the gut
		// blow-up first.
		if (!state.GutBlownUp && torizo.Health < BombTorizoBlowUpThreshold)
		{
			// Only the gut blow-up keeps the playback it interrupts; the face blow-up does not.
			state.InterruptedPlayback = state.BodyPlayback;
			TorizoBody.StartTorizoBodyAnimation(torizo, state, TorizoAnimations.Start(TorizoAnimation.BombTorizoGutBlowingUp));
		}
		else if (!state.FaceBlownUp && torizo.Health < BombTorizoFaceBlowUpThreshold)
		{
			TorizoBody.StartTorizoBodyAnimation(torizo, state, TorizoAnimations.Start(TorizoAnimation.BombTorizoFaceBlowingUp));
		}
		else
		{
			// The body moves only on frames where neither blow-up starts.
			MoveBody(torizo, state, level);
		}
	}

	/// <summary>Runs the current motion's body step: <see cref="TorizoBodyMotion.HoldingStill"/> does nothing,
	/// <see cref="TorizoBodyMotion.Walking"/> walks, <see cref="TorizoBodyMotion.Standing"/> applies gravity and
	/// <see cref="TorizoBodyMotion.Leaping"/> leaps.</summary>
	internal void MoveBody(RoomEnemyPlace torizo, TorizoEnemyState state, RoomLevelData level) =>
		MotionSteps[state.Motion](torizo, state, level);

	/// <summary>The per-motion step table the body step resolves through (built on first use).</summary>
	private IdentityTable<TorizoBodyMotion, Action<RoomEnemyPlace, TorizoEnemyState, RoomLevelData>> MotionSteps
	{
		get
		{
			// The table is built once per instance and reused. Its entries bind this instance's
			// terrain and earthquake.
			IdentityTable<TorizoBodyMotion, Action<RoomEnemyPlace, TorizoEnemyState, RoomLevelData>> steps = this._motionSteps ??= new IdentityTable<TorizoBodyMotion, Action<RoomEnemyPlace, TorizoEnemyState, RoomLevelData>>(new Dictionary<TorizoBodyMotion, Action<RoomEnemyPlace, TorizoEnemyState, RoomLevelData>>
			{
				[TorizoBodyMotion.HoldingStill] = static (_, _, _) => { },
				[TorizoBodyMotion.Walking] = Walk,
				[TorizoBodyMotion.Standing] = ApplyTorizoGravity,
				[TorizoBodyMotion.Leaping] = Leap,
			});
			return steps;
		}
	}

	/// <summary>Moves Torizo down by its vertical velocity. On hitting ground while not rising, and not already
	/// falling at resting speed, it shakes the room and falls at resting speed; in the air it gains gravity.</summary>
	internal void ApplyTorizoGravity(RoomEnemyPlace torizo, TorizoEnemyState state, RoomLevelData level)
	{
		if (_terrain.MoveEnemyVertically(level, torizo, state.Velocity.Y.ToSixteenSixteenDelta()))
		{
			// A ceiling hit while rising stops without a shake. The resting-speed check keeps a
			// grounded Torizo from shaking the room every frame.
			if (!state.Velocity.Y.IsNegative && !state.FallsAtRestingSpeed)
			{
				_earthquake.Start(LandingShake, TorizoMotionDefinitions.LandingQuakeUpdates);
				state.FallAtRestingSpeed();
			}

			// On contact, velocity is not increased, so gravity builds only while airborne.
			return;
		}

		state.Velocity = state.Velocity.WithY(state.Velocity.Y + TorizoMotionDefinitions.StatueGravity);
	}

	/// <summary>Moves a leaping Torizo by its velocity. On landing it starts its landing animation, falls at
	/// resting speed and shakes the room; in the air it gains its jump acceleration.</summary>
	private void Leap(RoomEnemyPlace torizo, TorizoEnemyState state, RoomLevelData level)
	{
		// The horizontal move and slope alignment come before the vertical move, so the landing
		// check starts from the slope-aligned height.
		_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, torizo, state.Velocity.X.ToSixteenSixteenDelta());
		EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, torizo);
		// Any vertical contact ends the leap, whatever the sign of the vertical velocity.
		if (_terrain.MoveEnemyVertically(level, torizo, state.Velocity.Y.ToSixteenSixteenDelta()))
		{
			TorizoBody.StartTorizoBodyAnimation(torizo, state, TorizoAnimations.Start(state.Landing));
			state.FallAtRestingSpeed();
			// Unlike the gravity step, a landing from a leap always shakes the room.
			_earthquake.Start(LandingShake, TorizoMotionDefinitions.LandingQuakeUpdates);
			return;
		}

		state.Velocity = state.Velocity.WithY(state.Velocity.Y + state.JumpAcceleration);
	}

	/// <summary>Walks Torizo: a running-out turn countdown turns it about; with no ground under its probe it starts
	/// falling, facing its way, with its velocity cleared.</summary>
	private void Walk(RoomEnemyPlace torizo, TorizoEnemyState state, RoomLevelData level)
	{
		BossCountdown? turn = state.TurnTowardSamus;
		// The countdown advances only on walking frames.
		if (turn is not null && turn.StepRunsOut())
		{
			// Clearing the countdown makes the turn fire once.
			state.TurnTowardSamus = null;
			TorizoBody.StartTorizoBodyAnimation(torizo, state, TorizoAnimations.Start(state.Walker.TurnAbout(state)));
			// The ground probe is skipped on the frame a turn starts.
			return;
		}

		// The probe moves Torizo down by a distance derived from its horizontal velocity. A false
		// result means no ground was met within that distance.
		if (!_terrain.MoveEnemyVertically(level, torizo, SignedSixteenSixteen.FromWholePixels(TorizoGroundProbeFall.Pixels(state.Velocity.X))))
		{
			TorizoBody.StartTorizoBodyAnimation(torizo, state, TorizoAnimations.Start(TorizoFacing.FacesRight(state) ? TorizoAnimation.FallingFacingRight : TorizoAnimation.FallingFacingLeft));
			// Cleared so the fall starts from rest, with no horizontal drift.
			state.Velocity = PixelVelocity<RoomPixels>.Zero;
			state.FallAtRestingSpeed();
		}
	}

	/// <summary>Restores movement from a serialized state graph, reading its fields in write order.</summary>
	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	private TorizoMovement(IStateGraphReader __reader, StateGraphRestore __restore)
	{
		__reader.Created(this);
		// The count and the field order must match what was written, or restore reads the wrong
		// fields.
		__reader.Fields(4);
		__reader.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoMovement_0);
		this._room = __reader.Read<SuperMetroid.Core.Enemies.EnemyRoomBinding>();
		__reader.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoMovement_1);
		this._terrain = __reader.Read<SuperMetroid.Core.Enemies.EnemyTerrain>();
		__reader.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoMovement_2);
		this._earthquake = __reader.Read<SuperMetroid.Core.Fx.RoomEarthquake>();
		__reader.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoMovement_3);
		this._body = __reader.Read<SuperMetroid.Core.Bosses.Torizo.TorizoBody>();
	}
}
