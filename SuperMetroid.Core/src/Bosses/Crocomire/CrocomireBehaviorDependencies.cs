/*
 * Bundles the room, terrain, projectile, effect, collision and encounter services that Crocomire's
 * behavior uses into one record, so they can be passed as a single argument. Every property is
 * required and init-only, so an object initializer must set all fifteen and none can be reassigned
 * afterward.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Scrolling;

internal sealed partial record CrocomireBehaviorDependencies
{
    public required EnemyRoomBinding Room { get; init; }
    public required EnemyTerrain Terrain { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required RoomEarthquake Earthquake { get; init; }
    public required BossPresentation Presentation { get; init; }
    public required EnemyFrameContext FrameContext { get; init; }
    public required EnemyCollision Collision { get; init; }
    public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }
    public required RoomCameraDistance CameraDistance { get; init; }
    public required EnemyRoomStatus RoomStatus { get; init; }
    public required CrocomireEncounterAccess Access { get; init; }
    public required EnemyPlaces Places { get; init; }
    public required EnemyPartOffers PartOffers { get; init; }
    public required CrocomireBodyLayer BodyLayer { get; init; }
    /// <summary>
    /// Because this is a record, two instances compare equal when each property compares equal.
    /// </summary>
    public required RoomBossEncounters Encounters { get; init; }
}
