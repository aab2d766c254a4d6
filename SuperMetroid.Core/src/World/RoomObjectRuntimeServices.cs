/*
 * Adapts the room enemy system to the narrow interfaces that room objects call for earthquakes,
 * projectile and debris spawns, the escape-shaft wall explosion and Draygon cannon control. Each
 * method shown forwards its arguments unchanged to either the enemy system's earthquake component
 * or its room-object spawn component. Shared game state is kept only to be passed along with
 * eye-door attacks.
 */
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Bosses.Torizo;

namespace SuperMetroid.Core.World;

internal sealed partial class RoomObjectRuntimeServices : IRoomEarthquakeWriter, 
    IRoomObjectEnemyEffects, INoobTubeProjectileSpawner, IEyeDoorProjectileSpawner, 
    IOldTourianWallExplosion, IDraygonCannonControl, IMotherBrainGlassShardSpawner, 
    IBombTorizoStatueFragmentSpawner, IStateGraphNode
{
    private readonly RoomEnemySystem _enemies;
    /// <summary>
    /// Not used by any other forwarding method here; it is held solely for SpawnEyeDoorAttack.
    /// </summary>
    private readonly SharedGameState _system;

    public RoomObjectRuntimeServices(RoomEnemySystem enemies, SharedGameState system)
    {
        // Both dependencies pass through Ensure.NotNull in the constructor, so neither needs a
        // null check in the forwarding methods.
        _enemies = Ensure.NotNull(enemies, nameof(enemies));
        _system = Ensure.NotNull(system, nameof(system));
    }
    /// <summary>
    /// Earthquake is looked up on the enemy system on every call rather than cached, and the frame
    /// count goes through as given.
    /// </summary>
    public void Start(EarthquakeShake shake, int frames) => _enemies.Earthquake.Start(shake, frames);
    public void Stop() => _enemies.Earthquake.Stop();
    public void SpawnMotherBrainGlassProjectile(MotherBrainGlassProjectileRequest request) => 
        _enemies.RoomObjectSpawns.SpawnMotherBrainGlassProjectile(request);
    public void SpawnBombTorizoStatueBreakingProjectile(BombTorizoStatueProjectileRequest request) => 
        _enemies.RoomObjectSpawns.SpawnBombTorizoStatueBreakingProjectile(request);
    public void ShowChozoDebris() => _enemies.RoomObjectSpawns.ShowBombTorizoChozoDebris();
    public void SpawnNoobTubeProjectile(NoobTubeProjectileRequest request) => _enemies.RoomObjectSpawns.SpawnNoobTubeProjectile(request);
    public void SpawnEyeDoorProjectile(EyeDoorProjectileRequest request) => _enemies.RoomObjectSpawns.SpawnEyeDoorProjectile(request);
    /// <summary>
    /// Unlike the other spawn requests, an eye-door attack also receives the shared game state.
    /// </summary>
    public void SpawnEyeDoorAttack(EyeDoorAttackRequest request) => _enemies.RoomObjectSpawns.SpawnEyeDoorAttack(request, _system);
    public void SpawnOldTourianEscapeShaftWallExplosion() => _enemies.RoomObjectSpawns.SpawnOldTourianEscapeShaftWallExplosion();
    /// <summary>
    /// Disabling a cannon is routed through the spawn component as well, not through a separate
    /// cannon system.
    /// </summary>
    public void DisableDraygonCannon(DraygonWallCannon cannon) => _enemies.RoomObjectSpawns.DisableDraygonCannon(cannon);
}
