/*
 * Hands a glass projectile request to whatever spawns it; the one method returns nothing.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

internal interface IMotherBrainGlassShardSpawner
{
    void SpawnMotherBrainGlassProjectile(MotherBrainGlassProjectileRequest request);
}
