/*
 * Gathers the enemy and room services that Spore Spawn's behavior uses into one record, so they
 * can be passed around as a single value.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

sealed partial record SporeSpawnBehaviorDependencies : IStateGraphNode
{
    /// <summary>
    /// Every property is required and init-only, so an object initializer must set all ten, and
    /// none can be reassigned after initialization.
    /// </summary>
    public required EnemyRoomBinding Room { get; init; }
    public required EnemyPresentation Presentation { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required RoomEffectActors EffectActors { get; init; }
    public required EnemyFrameContext FrameContext { get; init; }
    public required EnemyCollision Collision { get; init; }
    public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }
    public required EnemyPassEvents PassEvents { get; init; }
    public required EnemyAudioQueue Audio { get; init; }
    public required RoomCameraFloor CameraFloor { get; init; }
}
