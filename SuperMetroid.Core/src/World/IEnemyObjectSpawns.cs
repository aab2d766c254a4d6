/*
 * Declares the calls through which room objects and room effects ask the room's enemies to spawn
 * projectiles, explosions and debris, or to disable a Draygon wall cannon. Most calls take a
 * request value. SpawnEyeDoorAttack also receives the SharedGameState, and SpawnEscapeExplosion
 * takes a position, a random value and an actor kind directly.
 */
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

/// <summary>The room's enemies that spawn what room objects and room effects ask for.</summary>
internal interface IEnemyObjectSpawns
{
    void SpawnNoobTubeProjectile(NoobTubeProjectileRequest request);

    void SpawnEyeDoorProjectile(EyeDoorProjectileRequest request);

    void SpawnEyeDoorAttack(EyeDoorAttackRequest request, SharedGameState system);

    void SpawnOldTourianEscapeShaftWallExplosion();

    void DisableDraygonCannon(DraygonWallCannon cannon);

    void SpawnMotherBrainGlassProjectile(MotherBrainGlassProjectileRequest request);

    void SpawnBombTorizoStatueBreakingProjectile(BombTorizoStatueProjectileRequest request);

    void ShowBombTorizoChozoDebris();

    void SpawnEscapeExplosion(Position16<RoomPixels> position, int random, RoomEffectActorKind kindLeftOpen);
}
