/*
 * Builds and runs the Spore Spawn boss. The constructor wires shared engine services and creates
 * the spore and spawner child behaviours; the stalk behaviour is created on first use.
 * InitializeSporeSpawn builds the per-body state, the shading and the stalk chain, and chooses
 * between a defeated husk and a raised body with spawners that then descends. Each frame the main
 * AI looks up the current Movement in a table and runs descent, swaying, death aiming or death
 * drift, and it repositions the stalk projectiles around the body. Shot, bomb and touch reactions
 * end in a single death resolution, which marks the boss defeated, releases the camera floor and
 * publishes the ceiling crumble.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

#pragma warning disable CA1001 // One catalogue node retains packed readiness, construction-owned infrastructure, and immutable definitions.
internal sealed partial class SporeSpawnBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>
{
	/// <summary>
	/// Carries the ceiling events from PublishSporeSpawnObject: Clear when the boss is already
	/// defeated at load, and Crumble when it dies.
	/// </summary>
	private readonly EnemyPassEvents _passEvents;
	public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
		[EnemyDefinitionId.SporeSpawn];

	internal SporeSpawnBehavior(SporeSpawnBehaviorDependencies dependencies)
	{
		_audio = dependencies.Audio;
		_passEvents = dependencies.PassEvents;
		_room = dependencies.Room;
		_projectiles = dependencies.Projectiles;
		_effectActors = dependencies.EffectActors;
		_frameContext = dependencies.FrameContext;
		_collision = dependencies.Collision;
		_deathsAndDrops = dependencies.DeathsAndDrops;
		_presentation = dependencies.Presentation;
		_cameraFloor = dependencies.CameraFloor;
		// Spore is built first because the spawner behaviour takes it; Stalk is built later from
		// Spawner.
		Spore = new SporeSpawnSporeBehavior(dependencies.DeathsAndDrops);
		Spawner = new SporeSpawnSpawnerBehavior(
			dependencies.Room,
			dependencies.Projectiles,
			Spore);
	}

	/// <summary>
	/// The settings argument is not read; the entity holds this behaviour, the occupant, the place
	/// and the common participation.
	/// </summary>
	public EnemyOccupant Create(
		RoomEnemyOccupant occupant,
		EnemySpawnSettings settings,
		RoomEnemyPlace place,
		EnemyCommonParticipation common) =>
		EnemyOccupant.Running(new SporeSpawnEntity(this, occupant, place, common));

	private void RequestSporeSpawnSound(SoundEffectId sound)
	{
		_audio.QueueEnemySound(sound, SoundRequestPriority.Normal);
	}

	internal SporeSpawnEnemyState InitializeSporeSpawn(
		RoomEnemyOccupant occupant,
		RoomEnemyPlace body)
	{
		var state =
			new SporeSpawnEnemyState { Movement = SporeSpawnMovement.Idle };
		state.StalkAnchor = body.Position.Whole +
			SporeSpawnArenaDefinitions.StalkAnchorAboveBody;
		state.MovementCenter = body.Position.Whole;

		_presentation.BossShadings.Show(
			BossShadingLayer.SporeSpawn,
			state.Colours);
		body.Shading = state.Colours.Sprites;

		// One stalk link is tried for each defined segment. Failed allocations give null and
		// OfType drops them, so the list can be shorter than the definitions. The links that
		// remain are stored in reverse definition order.
		state.StalkLinks = [.. SporeSpawnProjectileDefinitions.StalkSegments
			.Select(segment => SpawnSporeSpawnStalk(occupant, body, segment))
			.OfType<SporeSpawnStalkLink>()
			.Reverse()];
		// An already-defeated boss starts on its husk animation and is solid to Samus. It gets one
		// stalk update and a Clear ceiling event, with no spawners, no descent and no camera hold.
		if (_room.Services.Bosses
			.IsDefeated(DefeatedBosses.AreaMiniBoss))
		{
			state.BodyPlayback = new AnimationPlayback<SporeSpawnBodySegment>(
				SporeSpawnAnimations.StartingWith(
					SporeSpawnBodySegment.Husk),
				AnimationPlace.StartOfAnimation);
			body.Contact =
				body.Contact.With(EnemyContact.SolidToSamus);
			UpdateSporeSpawnStalks(body, state);
			PublishSporeSpawnObject(
				SporeSpawnCeilingMutation.Clear);
			return state;
		}

		state.BodyPlayback = new AnimationPlayback<SporeSpawnBodySegment>(
			SporeSpawnAnimations.StartingWith(
				SporeSpawnBodySegment.AwaitingDescent),
				AnimationPlace.StartOfAnimation);
		// Otherwise the body starts 128 pixels above its placed Y. A body placed at Y 600 starts
		// at 472, and each descent call adds one pixel.
		body.Position = body.Position.WithWholeY(
			body.Position.Y.Whole - 128);
		_frameContext.RequestFullSweep();
		// The camera floor stays held at 464 until ResolveSporeSpawnDeathAfterCommon releases it.
		_cameraFloor.Hold(464);

		foreach (var emitter in SporeSpawnProjectileDefinitions.Emitters)
		{
			SpawnSporeSpawnSpawner(
				occupant,
				body,
				state,
				emitter);
		}
		// Stalks are written after the body was raised, so they match its starting height.
		UpdateSporeSpawnStalks(body, state);
		return state;
	}

	internal SporeSpawnSporeBehavior Spore { get; }
	internal SporeSpawnSpawnerBehavior Spawner { get; }
	private SporeSpawnStalkBehavior? _stalk;
	internal SporeSpawnStalkBehavior Stalk =>
		_stalk ??= new SporeSpawnStalkBehavior(Spawner);

	private readonly EnemyRoomBinding _room;
	private readonly EnemyProjectileEngine _projectiles;
	private readonly RoomEffectActors _effectActors;
	private readonly EnemyFrameContext _frameContext;
	private readonly EnemyCollision _collision;
	private readonly EnemyDeathsAndDrops _deathsAndDrops;
	private readonly EnemyAudioQueue _audio;
	private readonly RoomCameraFloor _cameraFloor;
	private readonly EnemyPresentation _presentation;

	internal void RunSporeSpawnMainAi(
		RoomEnemyPlace place,
		SporeSpawnEnemyState state)
	{
		RunSporeSpawnMain(place, state);
	}

	private void RunSporeSpawnMain(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state)
	{
		// Idle maps to a no-op, so the body stays still until a cue or a reaction changes
		// Movement.
		RunSporeSpawnMainForSporeSpawnMovement[state.Movement].Invoke(body, state);
	}

	private IdentityTable<
		SporeSpawnMovement,
		Action<RoomEnemyPlace, SporeSpawnEnemyState>>?
		_runSporeSpawnMainForSporeSpawnMovement;

	/// <summary>
	/// The table is built once, on the first dispatch, and then reused.
	/// </summary>
	private IdentityTable<
		SporeSpawnMovement,
		Action<RoomEnemyPlace, SporeSpawnEnemyState>>
		RunSporeSpawnMainForSporeSpawnMovement =>
		_runSporeSpawnMainForSporeSpawnMovement ??= new(
		new Dictionary<
			SporeSpawnMovement,
			Action<RoomEnemyPlace, SporeSpawnEnemyState>>
		{
			[SporeSpawnMovement.Idle] =
				(_, _) => { },
			[SporeSpawnMovement.Descending] =
				(body, state) => RunSporeSpawnDescent(body, state),
			[SporeSpawnMovement.Moving] =
				(body, state) => RunSporeSpawnMovement(body, state),
			[SporeSpawnMovement.SetupDeath] =
				(body, state) =>
					SetupSporeSpawnDeathVelocity(body, state),
			[SporeSpawnMovement.Dying] =
				(body, state) =>
					RunSporeSpawnDying(body, state),
		});

	/// <summary>
	/// Every descent call resets the sway radius, the step and a three-quarter-turn angle, so
	/// Moving always starts from these values.
	/// </summary>
	private static void RunSporeSpawnDescent(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state)
	{
		// Stalks are placed from the position before this call's one-pixel step, so they trail the
		// body by one frame.
		UpdateSporeSpawnStalks(body, state);
		body.Position = body.Position.WithWholeY(
			body.Position.Y.Whole + 1);
		// At Y 624 or lower on screen the FightStarted animation is started, and it is started
		// again on every later call while Movement is still Descending.
		if (body.Position.Y.Whole >= 624)
		{
			StartSporeSpawnAnimation(
				body,
				state,
				SporeSpawnBodySegment.FightStarted);
		}
		state.SwayRadius =
			SporeSpawnArenaDefinitions.DescentSwayRadius;
		state.SwayStep = SporeSpawnArenaDefinitions.SwayStep;
		state.Angle = RotationAngle.ThreeQuarterTurn;
	}

	/// <summary>
	/// X is the movement centre plus the cosine of Angle times the horizontal reach. Y uses Angle
	/// minus a quarter turn, turned by its own value, with the negative sine over the vertical
	/// reach.
	/// </summary>
	private static void RunSporeSpawnMovement(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state)
	{
		UpdateSporeSpawnStalks(body, state);
		body.Position = body.Position.WithWholeX(
			state.MovementCenter.X +
			EnemyMath.CircleCosinePixels(
				state.Angle.ToTrigonometryAngle(),
				state.SwayRadius.Reach.X));
		var offsetAngle =
			(state.Angle - RotationAngle.QuarterTurn)
			.ToTrigonometryAngle();
		body.Position = body.Position.WithWholeY(
			state.MovementCenter.Y +
			EnemyMath.CircleNegativeSinePixels(
				offsetAngle.TurnedBy(offsetAngle),
				state.SwayRadius.Reach.Y));
		// The angle steps only after both coordinates are written, so the position uses the angle
		// from before this call.
		state.Angle = state.SwayStep.Turn(state.Angle);
	}

	/// <summary>
	/// Aims at the fixed point (128, 624) with speed 1 and leaves Movement unchanged. Example: a
	/// body at (128, 700) gives the offset (0, -76), which points only along negative Y.
	/// </summary>
	private static void SetupSporeSpawnDeathVelocity(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state)
	{
		var offset = new Offset16<RoomPixels>(
			128 - body.Position.X.Whole,
			624 - body.Position.Y.Whole);
		state.DeathVelocity =
			EnemyMath.VelocityAlong(
				EnemyMath.CalculateAimAngle(offset),
				1);
	}

	private void RunSporeSpawnDying(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state)
	{
		body.Position = body.Position.AdvanceX(state.DeathVelocity.X);
		body.Position = body.Position.AdvanceY(state.DeathVelocity.Y);
		// Movement stops once both axes are within 8 pixels. For example, (134, 619) is 6 and 5
		// away and stops, while (140, 620) is 12 away on X and keeps drifting.
		if (Math.Abs(body.Position.X.Whole - 128) < 8 &&
			Math.Abs(body.Position.Y.Whole - 624) < 8)
		{
			state.Movement = SporeSpawnMovement.Idle;
		}
		UpdateSporeSpawnStalks(body, state);
		// When the cadence is due, one random value sets both the X and Y of a big dust cloud,
		// each offset from the dust area's left or top.
		if (SporeSpawnCadenceDefinitions.IdleDust.IsDue(
			_frameContext.FrameCounter))
		{
			var noise = _room.Random.Generate();
			_effectActors.SpawnRoomEffectActor(new Position16<RoomPixels>(
				SporeSpawnRandomDefinitions.IdleDustX.Of(noise) + SporeSpawnArenaDefinitions.IdleDustLeft,
				SporeSpawnRandomDefinitions.IdleDustY.Of(noise) + SporeSpawnArenaDefinitions.IdleDustTop),
				RoomEffectActorKind.BigDustCloud,
				SpriteGraphics.SharedStandard);
		}
	}

	/// <summary>
	/// The Ceiling link stays at X 128 and Y 560. The other links are spread from the stalk anchor
	/// toward the body, and the vertical end is 40 pixels above the body's Y.
	/// </summary>
	private static void UpdateSporeSpawnStalks(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state)
	{
		WriteSporeSpawnStalkAxis(
			state.StalkLinks,
			128,
			state.StalkAnchor.X,
			body.Position.X.Whole,
			Axis.Horizontal);
		WriteSporeSpawnStalkAxis(
			state.StalkLinks,
			560,
			state.StalkAnchor.Y,
			body.Position.Y.Whole - 40,
			Axis.Vertical);
	}

	private static void WriteSporeSpawnStalkAxis(
		IReadOnlyList<SporeSpawnStalkLink> links,
		int firstPosition,
		int anchor,
		int end,
		Axis axis)
	{
		// Integer division truncates. For anchor 100 and end 300 the links go to 150, 200 and 250.
		// For a distance of -7, quarter is -1, half is -3 and threeQuarters is -4.
		var distance = end - anchor;
		var quarter = distance / 4;
		var half = distance / 2;
		var threeQuarters = quarter + half;
		foreach (var (place, projectile) in links)
		{
			var position = place switch
			{
				SporeSpawnStalkPlace.Ceiling => firstPosition,
				SporeSpawnStalkPlace.Quarter => anchor + quarter,
				SporeSpawnStalkPlace.Half => anchor + half,
				SporeSpawnStalkPlace.ThreeQuarters =>
					anchor + threeQuarters,
				_ => throw new InvalidDataException(
					$"Undefined Spore Spawn stalk place {place}."),
			};
			projectile.Position = axis is Axis.Horizontal
				? projectile.Position.WithWholeX(position)
				: projectile.Position.WithWholeY(position);
		}
	}

	private void PublishSporeSpawnObject(
		SporeSpawnCeilingMutation mutation)
	{
		_passEvents.Publish(new SporeSpawnCeilingChange(mutation));
	}

	/// <summary>
	/// Generic death is turned off, and bombs use the same after-common resolution as shots.
	/// </summary>
	internal static EnemyBombReaction SporeSpawnBombReactionOf(
		SporeSpawnEntity body)
	{
		Ensure.NotNull(body);
		return new EnemyBombReaction
		{
			RunsGenericDeath = false,
			AfterCommon = body.ResolveShotAfterCommon,
		};
	}

	internal void CreateBombDudShot(EnemyBombContext context) =>
		_projectiles.CreateBombDudShot(context.Bomb);

	internal EnemyShotReaction SporeSpawnShotReactionOf(
		SporeSpawnEntity body)
	{
		Ensure.NotNull(body);
		return new EnemyShotReaction
		{
			AfterSuperMissileQuake = ReactToSporeSpawnHitboxShot,
			Lethal = EnemyShotLethal.SpeciesOwned,
			AfterCommon = body.ResolveShotAfterCommon,
		};
	}

	/// <summary>
	/// Returns true in two cases. A dud hitbox touches without impact and creates a dud shot. A
	/// projectile type that is not accepted only touches without impact. Any other shot returns
	/// false.
	/// </summary>
	private bool ReactToSporeSpawnHitboxShot(
		in EnemyShotContext context)
	{
		if (ReferenceEquals(
			context.HitboxShot,
			EnemyReaction.DudShot))
		{
			context.Projectiles.EnemyImpacts
				.TouchEnemyWithoutImpact(
					context.Shot,
					context.MarksCollision);
			_projectiles.CreateEnemyProjectileDudShot(context.Shot);
			return true;
		}
		if (!SporeSpawnAcceptsProjectile(context.ProjectileType))
		{
			context.Projectiles.EnemyImpacts
				.TouchEnemyWithoutImpact(
					context.Shot,
					context.MarksCollision);
			return true;
		}
		return false;
	}

	/// <summary>
	/// The Ignore reaction returns first; any other touch gets ordinary touch handling without a
	/// death animation, then the death check.
	/// </summary>
	internal void ReactToSporeSpawnTouch(
		EnemyTouchContext context,
		SporeSpawnEnemyState state)
	{
		if (ReferenceEquals(
			context.HitboxTouch,
			EnemyReaction.Ignore))
		{
			return;
		}
		_collision.ResolveOrdinaryTouch(
			context,
			TouchDeathAnimation.Skip);
		ResolveSporeSpawnDeathAfterCommon(context.Place, state);
	}

	/// <summary>
	/// Only non-beam shots that are not missile explosions, plus charged beams, are accepted. An
	/// uncharged beam is rejected and a charged beam is accepted.
	/// </summary>
	private static bool SporeSpawnAcceptsProjectile(
		SamusProjectileType projectileType) =>
		(!projectileType.IsFamily(SamusProjectileFamily.Beam) &&
			!projectileType.IsFamily(
				SamusProjectileFamily.MissileExplosion)) ||
		projectileType.IsChargedBeam;

	/// <summary>
	/// The sway changes only while the hurt flash is running. The first damaging hit reverses the
	/// sway, sets Damaged, starts CloseAndMove and shows the health shade; later hits can only
	/// change the step speed. The death check runs in every case.
	/// </summary>
	internal void ResolveSporeSpawnShotAfterCommon(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state)
	{
		if (body.HurtFlash.IsRunning)
		{
			state.Movement = SporeSpawnMovement.Moving;
			if (SporeSpawnHealthBands.SwingsFast(body.Health))
			{
				state.SwayStep = state.SwayStep.By(
					SporeSpawnArenaDefinitions.FastSwayStep);
			}
			if (!state.Damaged)
			{
				state.SwayStep = state.SwayStep.Reversed();
				state.Damaged = true;
				StartSporeSpawnAnimation(
					body,
					state,
					SporeSpawnBodySegment.CloseAndMove);
				ShowSporeSpawnHealthShade(
					body,
					state,
					SporeSpawnHealthBand.Of(body.Health));
			}
		}
		ResolveSporeSpawnDeathAfterCommon(body, state);
	}

	/// <summary>
	/// DeathStarted makes this run once, even if further hits arrive at zero health.
	/// </summary>
	private void ResolveSporeSpawnDeathAfterCommon(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state)
	{
		if (body.Health is not 0 || state.DeathStarted)
			return;

		state.DeathStarted = true;
		state.SporeGenerationSuppressed = false;
		body.Invincibility.End();
		body.HurtFlash.End();
		body.AiStates = EnemyAiStates.None;
		body.Contact = body.Contact.With(EnemyContact.IgnoresSamus);
		// Stalk links survive so that the dying movement can keep placing them around the body.
		DeleteProjectilesButStalk(state);
		StartSporeSpawnAnimation(
			body,
			state,
			SporeSpawnBodySegment.Death);
		_room.Services.Bosses.SetDefeated(
			DefeatedBosses.AreaMiniBoss);
		_cameraFloor.Release();
		PublishSporeSpawnObject(SporeSpawnCeilingMutation.Crumble);
	}

	/// <summary>
	/// Deletes every enemy projectile listed by the engine that is not one of this state's stalk
	/// links, comparing by reference.
	/// </summary>
	internal void DeleteProjectilesButStalk(
		SporeSpawnEnemyState state)
	{
		foreach (var projectile in _projectiles.EnemyProjectiles)
		{
			if (!state.StalkLinks.Any(link =>
				ReferenceEquals(link.Projectile, projectile)))
			{
				projectile.Delete();
			}
		}
	}

	private static void StartSporeSpawnAnimation(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state,
		SporeSpawnBodySegment segment)
	{
		state.BodyPlayback = EnemyAnimationPlayback.Start(
			body,
			SporeSpawnAnimations.StartingWith(segment));
	}

	/// <summary>
	/// Nothing happens until the animation clock expires. The playback is copied into a local so it
	/// can be passed by ref, then written back. The cue handler applies each cue and returns null.
	/// </summary>
	internal void AdvanceSporeSpawnAnimation(
		RoomEnemyPlace body,
		SporeSpawnEnemyState state,
		SamusState samus)
	{
		if (!body.AnimationClock.Expire())
			return;

		var playback = state.BodyPlayback;
		EnemyAnimationPlayback.Play(
			body,
			SporeSpawnAnimations.Segments,
			ref playback,
			cue =>
			{
				ApplySporeSpawnCue(body, state, cue, samus);
				return null;
			});
		state.BodyPlayback = playback;
	}

	/// <summary>
	/// Returns null when allocation fails; otherwise the stalk is placed at the body position plus
	/// the link's spawn offset.
	/// </summary>
	internal SporeSpawnStalkLink? SpawnSporeSpawnStalk(
		RoomEnemyOccupant occupant,
		RoomEnemyPlace body,
		SporeSpawnStalkLinkDefinition link)
	{
		var projectile =
			_projectiles.AllocateEnemyProjectile(
				RoomEnemyProjectileKind.SporeSpawnStalk,
				Stalk,
				SpriteGraphics.SpawnedBy(occupant, body.Shading),
				Stalk.Pose());
		if (projectile is null)
			return null;
		projectile.Position = projectile.Position.WithWhole(
			body.Position.Whole + link.SpawnOffset);
		return new SporeSpawnStalkLink(link.Place, projectile);
	}
}
#pragma warning restore CA1001
