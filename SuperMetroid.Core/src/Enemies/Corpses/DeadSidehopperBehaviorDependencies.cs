/*
 * Bundles the room, terrain, baby Metroid feeding, frame, projectile, collision and row-dust
 * services that dead Sidehopper behavior uses; each member is required, so every one must be set
 * when the record is created.
 */
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Corpses;

internal sealed partial record DeadSidehopperBehaviorDependencies
{
    public required EnemyRoomBinding Room { get; init; }
    public required EnemyTerrain Terrain { get; init; }
    public required IBabyMetroidFeeding BabyMetroidFeeding { get; init; }
    public required EnemyFrameContext FrameContext { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required EnemyCollision Collision { get; init; }
    public required CorpseRowDust RowDust { get; init; }
}
