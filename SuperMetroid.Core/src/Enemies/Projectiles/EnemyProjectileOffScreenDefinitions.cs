/*
 * Holds a vertical deletion-depth constant for off-screen enemy projectiles.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

internal static partial class EnemyProjectileOffScreenDefinitions
{
    internal const int VerticalDeletionDepth = 0x120;
}
