/*
 * Maps each laser direction to the room projectile kind it spawns as, through an extension method
 * over a private table.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.WorkRobots;

internal static partial class WorkRobotLasers
{
    // The room projectile kind each laser direction spawns as.
    internal static RoomEnemyProjectileKind ProjectileKind(this WorkRobotLaser laser) => ProjectileKinds[laser];

    /// <summary>
    /// Upward and Downward both map to the diagonal kind; only Horizontal gets its own.
    /// </summary>
    private static IdentityTable<WorkRobotLaser, RoomEnemyProjectileKind> ProjectileKinds { get; } = new(
        new Dictionary<WorkRobotLaser, RoomEnemyProjectileKind>
        {
            [WorkRobotLaser.Upward] = RoomEnemyProjectileKind.WorkRobotLaserDiagonal,
            [WorkRobotLaser.Downward] = RoomEnemyProjectileKind.WorkRobotLaserDiagonal,
            [WorkRobotLaser.Horizontal] = RoomEnemyProjectileKind.WorkRobotLaserHorizontal,
        });
}
