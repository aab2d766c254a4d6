/*
 * Gathers the services Mother Brain's rainbow and death phases use into one record. All twelve
 * properties are required and init-only, so the compiler rejects any construction that leaves one
 * unset, and none can be reassigned afterward.
 */
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial record MotherBrainRainbowAndDeathDependencies : IStateGraphNode
{
    public required EnemyPassEvents PassEvents { get; init; }
    public required EnemyRoomBinding Room { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required RoomEarthquake Earthquake { get; init; }
    public required EnemyAudioQueue Audio { get; init; }
    public required EnemyPresentation Presentation { get; init; }
    public required EnemyFrameContext FrameContext { get; init; }
    public required MotherBrainEncounter MotherBrainEncounter { get; init; }
    public required IMotherBrainRoomActors RoomActors { get; init; }
    /// <summary>
    /// Mother Brain's own attack set, held alongside the generic projectile engine in Projectiles
    /// rather than replacing it.
    /// </summary>
    public required MotherBrainProjectiles ProjectileAttacks { get; init; }
    public required MotherBrainEncounterAccess Access { get; init; }
    public required BossArtworkBinding BossArtwork { get; init; }
}
