/*
 * Spawns Draygon's wall-turret shots. On frames where the cadence is due, it draws one random
 * value and maps it to a turret turn. A shot is spawned only when that turn fires from a cannon
 * that has not been disabled. The shot is then allocated, placed at that cannon's origin and aimed
 * at Samus at speed 3.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;


internal sealed partial class DraygonTurrets
{
	private readonly EnemyRoomBinding _room;
	private readonly EnemyProjectileEngine _projectiles;
	private readonly DraygonShots _shots;
	/// <summary>
	/// Disabled cannons stay in this set across calls.
	/// </summary>
	private readonly HashSet<DraygonWallCannon> _disabledCannons = [];

	internal DraygonTurrets(
		EnemyRoomBinding room,
		EnemyProjectileEngine projectiles,
		DraygonShots shots)
	{
		_room = room;
		_projectiles = projectiles;
		_shots = shots;
	}

	/// <summary>
	/// Disabling a cannon twice leaves the set unchanged.
	/// </summary>
	internal void DisableCannon(DraygonWallCannon cannon) => _disabledCannons.Add(cannon);

	internal void ObserveDraygonTurretCadence(SamusState samus, int frameCounter)
	{
		// The random value is drawn only on due frames.
		if (!DraygonCadenceDefinitions.TurretTurn.IsDue(frameCounter))
		{
			return;
		}

		var random = _room.Random.Generate();
		SpawnDraygonWallTurret(samus, random);
	}

	internal void SpawnDraygonWallTurret(SamusState samus, int random)
	{
		// HoldsFire fails this pattern, so a holding turn spawns nothing.
		if (DraygonCannonData.FiringCannon.Choose(random) is not DraygonTurretTurn.FiresFrom { Cannon: var cannon }
			|| _disabledCannons.Contains(cannon))
		{
			return;
		}

		var shell = _projectiles.AllocateEnemyProjectile(
			RoomEnemyProjectileKind.DraygonWallTurret,
			_shots.WallTurretShot,
			graphics: SpriteGraphics.SharedIn(EnemyShades.InProjectileLook),
			animation: new DraygonProjectileAnimation(_shots.WallTurretShot, DraygonProjectileSegment.WallTurretBloom));

		// When no projectile is allocated, the turn is dropped without retry.
		if (shell is null)
		{
			return;
		}

		shell.Position = FixedPosition<RoomPixels>.FromWhole(DraygonCannonData.FiringOrigins[cannon]);

		// The aim vector runs from the shell to Samus in whole pixels, so a shell at (40,100) and
		// Samus at (120,100) gives (80,0).
		var angle = EnemyMath.CalculateAimAngle(new Offset16<RoomPixels>(
			samus.Position.X.Whole - shell.Position.X.Whole,
			samus.Position.Y.Whole - shell.Position.Y.Whole));

		DraygonParts.SetDraygonProjectileVelocity(_shots.WallTurretShot, shell, angle, speed: 3);
	}
}
