/*
 * Spawns and moves Ridley's fireballs and the afterburn chains they leave behind, and serves as
 * both the motion behavior and the cue handler for each projectile it allocates.
 * CalculateRidleyFireballVelocity stores an aimed velocity in RidleyFlightState, and
 * SpawnRidleyFireball later reads it, so the first must run before the second. Each fireball and
 * afterburn carries a remaining-count in Afterburns. When a flying fireball hits a wall with a
 * nonzero count, a stationary center replaces it, and that center's cues spawn afterburns at right
 * angles to the wall. Each afterburn can spawn a follow-on copy until its count reaches zero.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>Owns Ridley's fireballs and afterburn chains without knowing the parent boss's brain.</summary>
internal sealed partial class RidleyProjectiles : EnemyProjectileMotionBehavior<RidleyFireballMotion>,
	IEnemyProjectileCues<RidleyFireballCue>
{
	/// <summary>
	/// Supplies the room area that decides projectile damage.
	/// </summary>
	private readonly EnemyRoomBinding _room;
	/// <summary>
	/// Allocator for every projectile spawned here; when allocation yields nothing, each spawn
	/// method returns without doing anything.
	/// </summary>
	private readonly EnemyProjectileEngine _projectiles;
	/// <summary>
	/// Built lazily by MoveForRidleyFireballMotion on first use.
	/// </summary>
	private IdentityTable<RidleyFireballMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>>?
		_moveForRidleyFireballMotion;
	private IdentityTable<RidleyFireballCue, Action<EnemyProjectile>>? _runCueForRidleyFireballCue;

	/// <summary>
	/// Per-projectile chain counts; Of is read for fireballs, centers and afterburns, so each of
	/// those spawn paths starts an entry.
	/// </summary>
	internal EnemyProjectileStates<RidleyAfterburnChainState> Afterburns { get; } =
		new();

	/// <summary>
	/// Passes StartingMotions so the base picks a projectile's first motion from its kind.
	/// </summary>
	internal RidleyProjectiles(EnemyRoomBinding room, EnemyProjectileEngine projectiles)
		: base(StartingMotions, (null), (null))
	{
		_room = room;
		_projectiles = projectiles;
	}

	/// <summary>
	/// Aims from the muzzle rather than Ridley's origin, turns the aim angle a quarter turn, then
	/// clamps it into a window that depends on which way Ridley faces.
	/// </summary>
	internal static void CalculateRidleyFireballVelocity(RoomEnemyPlace ridley, RidleyFlightState state,
		SamusState samus)
	{
		Position16<RoomPixels> muzzle = Muzzle(ridley, state);
		var angle = EnemyMath.CalculateAimAngle(samus.Position.Whole - muzzle)
			.TurnedBy(TrigonometryAngle.QuarterTurn);

		// Facing left, angles inside [LeftFacingAimStart, LeftFacingAimEnd) pass unchanged; angles
		// from the split up to the start snap to the start, and angles below the split or at or
		// after the end snap to the end.
		if (state.FacingDirection == RidleyFacing.Left)
		{
			if (angle < RidleyFireballDefinitions.LeftFacingAimSplit ||
				angle >= RidleyFireballDefinitions.LeftFacingAimEnd)
			{
				angle = RidleyFireballDefinitions.LeftFacingAimEnd;
			}
			else if (angle < RidleyFireballDefinitions.LeftFacingAimStart)
			{
				angle = RidleyFireballDefinitions.LeftFacingAimStart;
			}
		}
		else if (angle < RidleyFireballDefinitions.RightFacingAimStart ||
			angle >= RidleyFireballDefinitions.RightFacingAimSplit)
		{
			angle = RidleyFireballDefinitions.RightFacingAimStart;
		}
		else if (angle >= RidleyFireballDefinitions.RightFacingAimEnd)
		{
			angle = RidleyFireballDefinitions.RightFacingAimEnd;
		}

		// X takes the sine of the clamped angle and Y the sine of that angle turned a further
		// quarter turn, giving the sine and cosine components of FireballSpeed.
		state.FireballVelocity = new PixelVelocity<RoomPixels>(
			EnemyMath.SineSpeed(RidleyFireballDefinitions.FireballSpeed, angle),
			EnemyMath.SineSpeed(RidleyFireballDefinitions.FireballSpeed,
				angle.TurnedBy(TrigonometryAngle.QuarterTurn)));
	}

	/// <summary>
	/// Uses the velocity already stored by CalculateRidleyFireballVelocity; afterburns becomes the
	/// count the fireball hands to its center on impact.
	/// </summary>
	internal void SpawnRidleyFireball(RoomEnemyPlace ridley, RidleyFlightState state, int afterburns)
	{
		if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.RidleyFireball, Fireballs,
			FireballGraphics, new RidleyFireballAnimation(this, RidleyFireballSegment.Fireball))
			is not {} projectile)
		{
			return;
		}

		ApplyRidleyProjectileAreaDamage(projectile);
		// Only the whole-pixel part of the position is set to the muzzle.
		projectile.Position = projectile.Position.WithWhole(Muzzle(ridley, state));
		projectile.Velocity = state.FireballVelocity;
		Afterburns.Start(projectile, new RidleyAfterburnChainState(afterburns));
	}

	/// <summary>Computes the authored fireball muzzle in room-pixel coordinates.</summary>
	private static Position16<RoomPixels> Muzzle(RoomEnemyPlace ridley, RidleyFlightState state) =>
		ridley.Position.Whole + (state.FacingDirection == RidleyFacing.Left
			? RidleyFireballDefinitions.MuzzleFacingLeft
			: RidleyFireballDefinitions.MuzzleFacingLeft.MirroredX());

	/// <summary>
	/// Damage is looked up from the room's area each time a projectile spawns.
	/// </summary>
	private void ApplyRidleyProjectileAreaDamage(EnemyProjectile projectile) =>
		projectile.Damage = RidleyProjectileDamage.ForArea(_room.Area);

	/// <summary>
	/// Dust and explosions use the shared dust behavior and standard graphics, and this method sets
	/// only their position.
	/// </summary>
	internal void SpawnRidleyDust(Position16<RoomPixels> position, DustExplosionAnimation animation)
	{
		if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.DustOrExplosion,
			DustExplosionProjectileBehavior.Instance, SpriteGraphics.SharedStandard,
			new DustExplosionProjectileAnimation(animation))
			is not {} projectile)
		{
			return;
		}

		projectile.Position = projectile.Position.WithWhole(position);
	}

	/// <summary>
	/// Zeroes the center's velocity, and StartingMotions gives its kind no motion, so it stays
	/// where it spawned; its animation segment follows pairAxis.
	/// </summary>
	internal void SpawnAfterburnCenter(Axis pairAxis, Position16<RoomPixels> position, int remaining)
	{
		RidleyFireballSegment segment = pairAxis == Axis.Horizontal
			? RidleyFireballSegment.HorizontalAfterburnCenter
			: RidleyFireballSegment.VerticalAfterburnCenter;
		if (_projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.RidleyAfterburnCenter, Fireballs,
			FireballGraphics, new RidleyFireballAnimation(this, segment))
			is not {} center)
		{
			return;
		}

		center.Position = center.Position.WithWhole(position);
		center.Velocity = PixelVelocity<RoomPixels>.Zero;
		Afterburns.Start(center, new RidleyAfterburnChainState(remaining));
	}

	/// <summary>
	/// Spawns two afterburns moving in opposite directions along axis, each inheriting the center's
	/// remaining count.
	/// </summary>
	internal void SpawnAfterburnPair(EnemyProjectile center, Axis axis)
	{
		if (axis == Axis.Horizontal)
		{
			SpawnDirectionalAfterburn(center, RoomEnemyProjectileKind.RidleyHorizontalAfterburn,
				RidleyAfterburnDefinitions.Right);
			SpawnDirectionalAfterburn(center, RoomEnemyProjectileKind.RidleyHorizontalAfterburn,
				RidleyAfterburnDefinitions.Left);
		}
		else
		{
			SpawnDirectionalAfterburn(center, RoomEnemyProjectileKind.RidleyVerticalAfterburn,
				RidleyAfterburnDefinitions.Up);
			SpawnDirectionalAfterburn(center, RoomEnemyProjectileKind.RidleyVerticalAfterburn,
				RidleyAfterburnDefinitions.Down);
		}
	}

	/// <summary>
	/// The new afterburn starts at source's whole position with source's current chain count, so
	/// source must already have an Afterburns entry.
	/// </summary>
	internal void SpawnDirectionalAfterburn(EnemyProjectile source, RoomEnemyProjectileKind kind,
		PixelVelocity<RoomPixels> velocity)
	{
		if (_projectiles.AllocateEnemyProjectile(kind, Fireballs, FireballGraphics,
			new RidleyFireballAnimation(this, RidleyFireballSegment.DirectionalAfterburn))
			is not {} afterburn)
		{
			return;
		}

		ApplyRidleyProjectileAreaDamage(afterburn);
		afterburn.Position = afterburn.Position.WithWhole(source.Position.Whole);
		afterburn.Velocity = velocity;
		Afterburns.Start(afterburn,
			new RidleyAfterburnChainState(Afterburns.Of(source).Remaining));
	}

	/// <summary>
	/// A count of zero ends the chain; otherwise the count is decremented and a copy with source's
	/// kind and velocity spawns at its position.
	/// </summary>
	internal void SpawnNextAfterburn(EnemyProjectile source)
	{
		RidleyAfterburnChainState sourceState = Afterburns.Of(source);
		if (sourceState.Remaining == 0)
		{
			return;
		}

		sourceState.Remaining--;
		SpawnDirectionalAfterburn(source, source.Kind, source.Velocity);
	}

	/// <summary>
	/// Replaces the current animation with the final afterburn segment when an afterburn's
	/// cross-axis move hits.
	/// </summary>
	internal void BeginAfterburnFinalAnimation(EnemyProjectile projectile) =>
		projectile.StartAnimation(new RidleyFireballAnimation(this,
			RidleyFireballSegment.AfterburnFinal));

	/// <summary>
	/// Exposes this instance as the behavior handed to the allocator.
	/// </summary>
	internal RidleyProjectiles Fireballs => this;

	/// <summary>
	/// Afterburns advance freely along their own axis and test collision only on the cross axis;
	/// they switch to the final animation when that test reports a hit.
	/// </summary>
	private IdentityTable<RidleyFireballMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>>
		MoveForRidleyFireballMotion =>
		_moveForRidleyFireballMotion ??=
			new IdentityTable<RidleyFireballMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>>(
				new Dictionary<RidleyFireballMotion, Action<EnemyProjectileMotionContext, EnemyProjectile>>
				{
					[RidleyFireballMotion.FireballFlying] = (context, projectile) =>
						FlyFireball(projectile, context.Level),
					[RidleyFireballMotion.HorizontalAfterburnFlying] = (context, projectile) =>
					{
						projectile.Position =
							projectile.Position.AdvanceX(projectile.Velocity.X.ToSixteenSixteenDelta());
						if (EnemyProjectileEngine.MoveProjectileAxis(projectile, context.Level, Axis.Vertical))
						{
							BeginAfterburnFinalAnimation(projectile);
						}
					},
					[RidleyFireballMotion.VerticalAfterburnFlying] = (context, projectile) =>
					{
						projectile.Position =
							projectile.Position.AdvanceY(projectile.Velocity.Y.ToSixteenSixteenDelta());
						if (EnemyProjectileEngine.MoveProjectileAxis(projectile, context.Level, Axis.Horizontal))
						{
							BeginAfterburnFinalAnimation(projectile);
						}
					},
				});

	/// <summary>
	/// Dispatches through the motion table; motions come from StartingMotions or the BeginFlight
	/// cue.
	/// </summary>
	internal override void Move(EnemyProjectileMotionContext context, RidleyFireballMotion motion)
	{
		EnemyProjectile projectile = context.Projectile;
		MoveForRidleyFireballMotion[motion].Invoke(context, projectile);
	}

	/// <summary>
	/// Maps each animation cue to an action on the cued projectile, built once on first use.
	/// </summary>
	private IdentityTable<RidleyFireballCue, Action<EnemyProjectile>> RunCueForRidleyFireballCue =>
		_runCueForRidleyFireballCue ??= new IdentityTable<RidleyFireballCue, Action<EnemyProjectile>>(
			new Dictionary<RidleyFireballCue, Action<EnemyProjectile>>
			{
				[RidleyFireballCue.StopMoving] = projectile => projectile.HoldStill(),
				[RidleyFireballCue.BeginFlight] = projectile =>
					projectile.StartMotion<RidleyFireballMotion>(this, RidleyFireballMotion.FireballFlying),
				[RidleyFireballCue.SpawnHorizontalAfterburns] = projectile =>
					SpawnAfterburnPair(projectile, Axis.Horizontal),
				[RidleyFireballCue.SpawnVerticalAfterburns] = projectile =>
					SpawnAfterburnPair(projectile, Axis.Vertical),
				[RidleyFireballCue.SpawnNextAfterburn] = projectile => SpawnNextAfterburn(projectile),
				[RidleyFireballCue.Delete] = projectile => projectile.Delete(),
			});

	public void RunCue(EnemyProjectileCueContext context, RidleyFireballCue cue)
	{
		EnemyProjectile projectile = context.Projectile;
		RunCueForRidleyFireballCue[cue].Invoke(projectile);
	}

	/// <summary>
	/// The vertical move runs only if the horizontal one did not hit, so a corner counts as a
	/// horizontal hit. Position and count are read before Delete. A horizontal-wall hit spawns a
	/// vertical center and a vertical-wall hit a horizontal one; a zero count spawns nothing.
	/// </summary>
	private void FlyFireball(EnemyProjectile projectile, RoomLevelData level)
	{
		bool hitHorizontalWall =
			EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal);
		bool hitVerticalWall = !hitHorizontalWall &&
			EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical);
		if (!hitHorizontalWall && !hitVerticalWall)
		{
			return;
		}

		var explosionPosition = projectile.Position.Whole;
		int storedAfterburns = Afterburns.Of(projectile).Remaining;
		projectile.Delete();
		if (storedAfterburns != 0)
		{
			SpawnAfterburnCenter(hitHorizontalWall ? Axis.Vertical : Axis.Horizontal,
				explosionPosition, storedAfterburns);
		}
	}

	/// <summary>
	/// Shared by every fireball, center and afterburn spawned here.
	/// </summary>
	private static readonly SpriteGraphics FireballGraphics =
		SpriteGraphics.SharedIn(EnemyShades.InProjectileLook);

	/// <summary>
	/// First motion per kind; the null entry leaves the afterburn center without motion.
	/// </summary>
	private static readonly Dictionary<RoomEnemyProjectileKind, RidleyFireballMotion?> StartingMotions = new()
	{
		[RoomEnemyProjectileKind.RidleyFireball] = RidleyFireballMotion.FireballFlying,
		[RoomEnemyProjectileKind.RidleyHorizontalAfterburn] =
			RidleyFireballMotion.HorizontalAfterburnFlying,
		[RoomEnemyProjectileKind.RidleyVerticalAfterburn] =
			RidleyFireballMotion.VerticalAfterburnFlying,
		[RoomEnemyProjectileKind.RidleyAfterburnCenter] = null,
	};
}
