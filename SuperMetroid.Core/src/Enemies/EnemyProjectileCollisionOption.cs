/*
 * Enemy projectile collision choices; CleanLabOnlyDerelictCrash is the zero default.
 */
namespace SuperMetroid.Core.Enemies;

public enum EnemyProjectileCollisionOption
{
    CleanLabOnlyDerelictCrash,
    IndestructibleDud,
    NoCollision,
    PlaysShotAnimation
}
