/*
 * Declares the hook eye doors use to spawn their projectiles and attacks.
 */
namespace SuperMetroid.Core.Rooms.Doors;

public interface IEyeDoorProjectileSpawner
{
    void SpawnEyeDoorProjectile(EyeDoorProjectileRequest request);
    void SpawnEyeDoorAttack(EyeDoorAttackRequest request);
}
