/*
 * Runs the platform enemies named in Definitions. At spawn it builds each platform's state. On
 * every AI frame it moves the platform sideways, then up or down depending on whether Samus stands
 * on it. RunPlatformMain picks the vertical direction before anything moves and records the X
 * position first. It then runs the horizontal step, followed by the vertical branch taken from a
 * lazily built table. While sinking, the platform adds its actual horizontal and vertical
 * displacement to Samus's extra displacement so she rides along. Animation restarts only when the
 * vertical art changes or a wall flips the heading, and animation cues may overwrite the heading.
 */
namespace SuperMetroid.Core.Enemies.Platforms;

using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

// SuspensorPlatform and Tripper both join by this bucket until their first type-specific divergence.
internal sealed partial class PlatformsBehavior : IEnemySpecies, IEnemySpawnFactory<PlatformSpawnSettings>
{
	/// <summary>
	/// Shared by every entity this instance creates. Each move call returns true when terrain
	/// blocked the step, and the callers rely on that to reverse direction or reset speed.
	/// </summary>
	private readonly EnemyTerrain _terrain;

	public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
	[
		EnemyDefinitionId.SuspensorPlatform,
		EnemyDefinitionId.Tripper,
	];

	internal PlatformsBehavior(EnemyTerrain terrain)
	{
		_terrain = terrain;
	}

	#region IEnemySpawnFactory (Static dispatch)

	/// <summary>
	/// The entity keeps a reference to this behavior so its AI tables can call instance members
	/// such as RunPlatformsMainAi.
	/// </summary>
	public EnemyOccupant Create(
		RoomEnemyOccupant occupant, PlatformSpawnSettings settings,
		RoomEnemyPlace place, EnemyCommonParticipation common) =>
		EnemyOccupant.Running(new PlatformsEntity(
			this, occupant, place, common, settings));

	#endregion

	#region Per-type initializers (called from <see cref="PlatformsEntity"/> with its spawn captured)

	/// <summary>
	/// A cue only carries a heading, so applying one overwrites XMovement without restarting the
	/// current animation.
	/// </summary>
	private static void ApplyPlatformCue(PlatformEnemyState platformEnemyState, PlatformCue cue) =>
		SetPlatformHorizontalMovementFromCue(platformEnemyState, cue.Movement);

	/// <summary> Initializes a Platform. </summary>
	internal static PlatformEnemyState InitializePlatform(
		PlatformSpawnSettings settings,
		RoomEnemyPlace place,
		EnemyDefinitionId definition)
	{
		PlatformEnemyState platformEnemyState = new()
		{
			Kind = Ensure.Listed(PlatformKindDefinitions.Kinds, definition, nameof(definition)),
		};
		platformEnemyState.XMovement = settings.Movement;
		// The first animation is the still art for the spawn heading, started from the beginning
		// of its segment.
		platformEnemyState.Playback = new AnimationPlayback<PlatformSegment>(
			PlatformAnimations.StartingWith(
				PlatformAnimationChoices.SelectAnimation(
					platformEnemyState.Kind,
					PlatformVerticalArt.Still,
					platformEnemyState.XMovement)),
			AnimationPlace.StartOfAnimation);
		// Starting as Rising means a first frame with nobody aboard keeps the speed curve, while a
		// first frame with Samus aboard resets it.
		platformEnemyState.PreviousYMovement = PlatformVerticalMovement.Rising;
		// Example: a platform spawned at Y 100 gets RestingY 101, so it starts at rest. After
		// sinking to Y 110 it rises until its Y falls below 101.
		platformEnemyState.RestingY = place.Position.Y.Whole + 1;
		return platformEnemyState;
	}

	#endregion

	private void RunPlatformMain(
		PlatformSpawnSettings platformSpawnSettings,
		RoomEnemyPlace place,
		PlatformEnemyState state,
		SamusState samus,
		RoomLevelData level)
	{
		// Decided from the position at the start of the frame, before either move happens.
		PlatformVerticalMovement currMovement =
			EnemyCollision.IsSamusStandingOn(place, samus)
				? PlatformVerticalMovement.Sinking
				: PlatformVerticalMovement.Rising;

		// Kept so SinkPlatform can measure how far the horizontal step really moved the platform.
		int prevX = place.Position.X.Whole;

		MovePlatformHorizontally(platformSpawnSettings, place, state, level);
		MovePlatformVertically(platformSpawnSettings, place, state, samus, level, currMovement, prevX);

		// The reset runs after this frame's vertical move. The first frame in a new direction
		// still uses the speed carried over, and the following frame starts from Start.
		if (currMovement != state.PreviousYMovement)
		{
			state.YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
		}

		state.PreviousYMovement = currMovement;
	}

	private void MovePlatformHorizontally(
		PlatformSpawnSettings platformSpawnSettings, RoomEnemyPlace place, PlatformEnemyState state,
		RoomLevelData level)
	{
		// The signed step points toward the current heading. Its magnitude comes only from the
		// spawn settings.
		SignedSixteenSixteen dx = platformSpawnSettings.Speed.Toward(state.XMovement);
		bool blocked = _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, dx);
		if (!blocked) { return; }

		// A blocked step reverses the heading, and the still art is then restarted to face the new
		// heading.
		state.XMovement =
			state.XMovement == HorizontalDirection.Left
				? HorizontalDirection.Right : HorizontalDirection.Left;

		StartPlatformStillAnimationForHeading(place, state);
	}

	/// <summary>
	/// Null until the property first runs. It is then built once per behavior instance and reused.
	/// </summary>
	private IdentityTable<PlatformVerticalMovement, Action<
		PlatformSpawnSettings, RoomEnemyPlace, PlatformEnemyState, SamusState, RoomLevelData, int
	>>? _movePlatformVerticallyForPlatformVerticalMovement;

	/// <summary> Selects one vertical-motion branch without comparing the same enum twice. </summary>
	private IdentityTable<PlatformVerticalMovement, Action<
		PlatformSpawnSettings, RoomEnemyPlace, PlatformEnemyState, SamusState, RoomLevelData, int
	>> MovePlatformVerticallyForPlatformVerticalMovement =>
		_movePlatformVerticallyForPlatformVerticalMovement ??=
		new(new Dictionary<PlatformVerticalMovement, Action<
			PlatformSpawnSettings, RoomEnemyPlace, PlatformEnemyState, SamusState, RoomLevelData, int
		>>
		{
			// Both branches share one signature so a single table type can hold them. The rising
			// branch ignores Samus and the pre-move X.
			[PlatformVerticalMovement.Rising] = (settings, place, state, samus, level, preHorizontalX) =>
				RaisePlatform(settings, place, state, level),
			[PlatformVerticalMovement.Sinking] = (settings, place, state, samus, level, preHorizontalX) =>
				SinkPlatform(settings, place, state, samus, level, preHorizontalX),
		});

	private void MovePlatformVertically(
		PlatformSpawnSettings platformSpawnSettings, RoomEnemyPlace place, PlatformEnemyState state,
		SamusState samus, RoomLevelData level, PlatformVerticalMovement movement, int preHorizontalX) =>
		MovePlatformVerticallyForPlatformVerticalMovement[movement](
		platformSpawnSettings, place, state, samus, level, preHorizontalX);

	private void RaisePlatform(
		PlatformSpawnSettings platformSpawnSettings, RoomEnemyPlace place, PlatformEnemyState state,
		RoomLevelData level)
	{
		// Rising moves by a negative dy, so a smaller Y is higher. Below RestingY the platform has
		// reached its rest height: speed resets and the still art shows.
		if (place.Position.Y.Whole < state.RestingY)
		{
			state.YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
			SetPlatformVerticallyStillAnimation(place, state);
			return;
		}

		// Speed is incremented before the move, so even the first rising frame moves by at least
		// one mark's speed.
		SetPlatformVerticallyMovingAnimation(place, state);
		IncrementAndClampPlatformYSpeed(platformSpawnSettings, state);

		SignedSixteenSixteen dy = state.YSpeedCurvePlace.Speed.Negative;
		bool blocked = _terrain.MoveEnemyVertically(level, place, dy);
		if (!blocked) { return; }

		// Hitting a ceiling stops the climb the same way as reaching rest height.
		state.YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
		SetPlatformVerticallyStillAnimation(place, state);
	}

	private void SinkPlatform(
		PlatformSpawnSettings platformSpawnSettings, RoomEnemyPlace place, PlatformEnemyState state,
		SamusState samus, RoomLevelData level, int preHorizontalX)
	{
		// Sinking has no depth limit. It stops only when terrain blocks the downward step.
		IncrementAndClampPlatformYSpeed(platformSpawnSettings, state);

		// Horizontal move co-displaces Samus if she's standing on us.
		int delta = place.Position.X.Whole - preHorizontalX;
		// Example: if the platform moved from X 200 to 202, Samus gets an extra (2, 0). A
		// wall-blocked step gives a smaller or zero delta.
		samus.Kinematics.ExtraDisplacement += new Offset16<RoomPixels>(delta, 0);

		int prevY = place.Position.Y.Whole;

		SignedSixteenSixteen dy = state.YSpeedCurvePlace.Speed.Positive;
		bool blocked = _terrain.MoveEnemyVertically(level, place, dy);
		if (blocked)
		{
			state.YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
			SetPlatformVerticallyStillAnimation(place, state);
		}

		// The actual change is used, not the requested dy. Example: with prevY 120 and a floor
		// stopping the platform at 123, Samus gets (0, 3).
		int actualDy = place.Position.Y.Whole - prevY;
		samus.Kinematics.ExtraDisplacement += new Offset16<RoomPixels>(0, actualDy);
	}

	internal static void IncrementAndClampPlatformYSpeed(
		PlatformSpawnSettings platformSpawnSettings, PlatformEnemyState state)
	{
		// Each call adds one mark, and any place at or past the cap is pinned to it. Speed
		// therefore never exceeds the speed at VerticalAccelerationUpdates marks.
		QuadraticSpeedCurvePlace max = QuadraticSpeedCurvePlace.FromMarks(platformSpawnSettings.VerticalAccelerationUpdates);
		state.YSpeedCurvePlace += QuadraticSpeedCurvePlace.OneMark;
		if (state.YSpeedCurvePlace >= max)
		{
			state.YSpeedCurvePlace = max;
		}
	}

	private static void SetPlatformVerticallyMovingAnimation(RoomEnemyPlace place, PlatformEnemyState state)
	{
		// This guard keeps the animation from restarting on every frame the platform keeps moving.
		// The still guard below works the same way.
		if (state.VerticalArt == PlatformVerticalArt.Moving) { return; }
		state.VerticalArt = PlatformVerticalArt.Moving;
		StartPlatformMovingAnimationForHeading(place, state);
	}

	private static void SetPlatformVerticallyStillAnimation(RoomEnemyPlace place, PlatformEnemyState state)
	{
		if (state.VerticalArt == PlatformVerticalArt.Still) { return; }
		state.VerticalArt = PlatformVerticalArt.Still;
		StartPlatformStillAnimationForHeading(place, state);
	}

	internal static void StartPlatformMovingAnimationForHeading(RoomEnemyPlace place, PlatformEnemyState state) =>
		StartPlatformAnimation(place, state,
		PlatformAnimationChoices.SelectAnimation(state.Kind, PlatformVerticalArt.Moving, state.XMovement));

	internal static void StartPlatformStillAnimationForHeading(RoomEnemyPlace place, PlatformEnemyState state) =>
		StartPlatformAnimation(place, state,
		PlatformAnimationChoices.SelectAnimation(state.Kind, PlatformVerticalArt.Still, state.XMovement));

	private static void StartPlatformAnimation(
		RoomEnemyPlace place, PlatformEnemyState state, PlatformSegment segment)
	{
		// Each start replaces the whole playback and begins at the chosen segment.
		state.Playback = EnemyAnimationPlayback.Start<PlatformSegment>(
			place, PlatformAnimations.StartingWith(segment));
	}

	private static void SetPlatformHorizontalMovementFromCue(
		PlatformEnemyState platformEnemyState,
		HorizontalDirection movement) =>
		platformEnemyState.XMovement = movement;

	#region Bomb (static descriptors)

	/// <summary>
	/// The reaction only carries the caller's after-common callback.
	/// </summary>
	internal static EnemyBombReaction TripperBombReaction(Action<EnemyBombHitContext> afterCommon) =>
		new() { AfterCommon = afterCommon };

	#endregion

	#region AI phases (named delegate methods referenced by <see cref="PlatformsEntity"/>'s ActionTables)

	/// <summary>
	/// Adapter that unpacks Samus and the level from the frame for RunPlatformMain.
	/// </summary>
	internal void RunPlatformsMainAi(
		PlatformSpawnSettings platformSpawnSettings,
		RoomEnemyPlace place,
		PlatformEnemyState platformEnemyState,
		IEnemyAiFrame frame) =>
		RunPlatformMain(platformSpawnSettings, place, platformEnemyState, frame.Samus, frame.Level);

	#endregion

	#region Animation (per-entity playback state, one per common animation segment list)

	/// <summary>
	/// Advance reads and writes Playback through the two accessor lambdas and passes each cue it
	/// meets to the handler.
	/// </summary>
	internal static void AdvancePlatformsTypedAnimation(RoomEnemyPlace place, PlatformEnemyState platformEnemyState) =>
		EnemyAnimationPlayback.Advance(
			place,
			platformEnemyState,
			PlatformAnimations.Segments,
			state => state.Playback,
			(state, playback) => state.Playback = playback,
			(PlatformEnemyState state, PlatformCue cue) =>
			{
				// The cue is applied to the platformEnemyState given to Advance, not to the
				// lambda's own state parameter. Returning null is the handler's result for every
				// cue.
				ApplyPlatformCue(platformEnemyState, cue);
				return null;
			});

	#endregion

	#region Shot reactions (static descriptors referenced by the per-entity <see cref="EnemyReactionTable"/>)

	/// <summary>
	/// Like the bomb reaction, this only wraps the after-common callback.
	/// </summary>
	internal static EnemyShotReaction TripperShotReaction(Action<EnemyShotHitContext> afterCommon) =>
		new() { AfterCommon = afterCommon };

	#endregion

	#region Appearance and appearance support

	/// <summary> The single-frame pose painted while this Tripper is frozen. <see cref="HorizontalDirection.Left" /> is the reference art. </summary>
	internal static EnemyFrameId TripperFrozenFrame(HorizontalDirection direction) =>
		direction == HorizontalDirection.Left
			? EnemyFrameId.TripperFrozenFacingLeft
			: EnemyFrameId.TripperFrozenFacingRight;
	#endregion
}
