/*
 * Gathers the engine services that Draygon's behavior code uses into one record. Each property
 * here is required and init-only, so whoever builds it must set all of them in the object
 * initializer, and none can be replaced afterward.
 */
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Bosses.Draygon;

internal sealed partial record DraygonBehaviorDependencies
{
    /// <summary>
    /// Because these members are required, leaving any one out of the initializer is a compile
    /// error where the record is created, not a null failure later.
    /// </summary>
    public required EnemyPassEvents PassEvents { get; init; }
    public required EnemyPlaces Places { get; init; }
    public required EnemyRoomBinding Room { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required RoomEarthquake Earthquake { get; init; }
    public required EnemyAudioQueue Audio { get; init; }
    public required RoomEffectActors EffectActors { get; init; }
    public required EnemyPresentation Presentation { get; init; }
    public required EnemyFrameContext FrameContext { get; init; }
    public required EnemyCollision Collision { get; init; }
    public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }
    public required SamusScrollCap ScrollCap { get; init; }
    public required BossArtworkBinding BossArtwork { get; init; }
    public required EnemyPartOffers PartOffers { get; init; }
}
