/*
 * Gathers the room, terrain, projectile, earthquake, presentation, collision, camera distance,
 * room status, access, combat, places and encounter services used by the Crocomire fight into one
 * record. All twelve properties are required, so an object initializer must set every one.
 * Init-only accessors stop later reassignment, though a with expression can still make a changed
 * copy.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Bosses.Crocomire;

[StateGraph]
internal sealed partial record CrocomireFightDependencies
{
    public required EnemyRoomBinding Room { get; init; }
    public required EnemyTerrain Terrain { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required RoomEarthquake Earthquake { get; init; }
    public required EnemyPresentation Presentation { get; init; }
    public required EnemyCollision Collision { get; init; }
    public required RoomCameraDistance CameraDistance { get; init; }
    public required EnemyRoomStatus RoomStatus { get; init; }
    public required CrocomireEncounterAccess Access { get; init; }
    public required CrocomireCombat Combat { get; init; }
    public required EnemyPlaces Places { get; init; }
    public required RoomBossEncounters Encounters { get; init; }
}
