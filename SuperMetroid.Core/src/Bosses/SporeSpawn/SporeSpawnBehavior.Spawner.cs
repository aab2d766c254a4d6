/*
 * Creates one spawner projectile for one emitter definition, puts it at the emitter's place, and
 * starts its emitter state from the boss state and the emitter's drift. If allocation returns
 * null, that emitter is skipped without error.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal sealed partial class SporeSpawnBehavior
{
	internal void SpawnSporeSpawnSpawner(
		RoomEnemyOccupant occupant,
		RoomEnemyPlace body,
		SporeSpawnEnemyState state,
		SporeSpawnEmitter emitter)
	{
		var projectile =
			_projectiles.AllocateEnemyProjectile(
				RoomEnemyProjectileKind.SporeSpawnSpawner,
				Spawner,
				SpriteGraphics.SpawnedBy(occupant, body.Shading),
				new SporeSpawnCeilingAnimation(
					Spawner,
					SporeSpawnCeilingSegment.SpawnerClosed));
		if (projectile is null)
			return;
		projectile.Position = projectile.Position
			.WithWhole(emitter.Place);
		Spawner.Emitters.Start(
			projectile,
			new SporeSpawnEmitterState(state, emitter.Drift));
	}
}
