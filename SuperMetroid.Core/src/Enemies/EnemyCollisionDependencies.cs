/*
 * Gathers the eight services that enemy collision handling draws on, from lifecycle and audio to
 * projectiles and effect actors, as required init-only properties: every one must be set in the
 * object initializer, and afterwards only a with-expression yields a changed copy.
 */
namespace SuperMetroid.Core.Enemies;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;

internal sealed partial record EnemyCollisionDependencies
{
    public required IEnemyLifecycle Lifecycle { get; init; }
    public required EnemyAudioQueue Audio { get; init; }
    public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }
    public required RoomEarthquake Earthquake { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required RoomEffectActors EffectActors { get; init; }
    public required EnemyPlaces Places { get; init; }
    public required PowerBombRadiusAfterKill PowerBombRadius { get; init; }
}
