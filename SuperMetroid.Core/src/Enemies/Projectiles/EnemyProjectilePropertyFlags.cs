/*
 * Bit flags for enemy projectile properties; combine with |, None is zero.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

[Flags]
internal enum EnemyProjectilePropertyFlags
{
    None = 0,
    BlocksShots = 1 << 0,
    HarmlessToSamus = 1 << 1,
    PersistsOnContact = 1 << 2
}
