/*
 * Bundles the room binding, earthquake, audio queue, presentation, projectile engine and Ceres
 * escape status that the door behavior uses; every property is required, so an instance cannot be
 * built without all six.
 */
namespace SuperMetroid.Core.Areas.Ceres;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;

internal sealed partial record CeresDoorBehaviorDependencies
{
    public required EnemyRoomBinding Room { get; init; }

    public required RoomEarthquake Earthquake { get; init; }

    public required EnemyAudioQueue Audio { get; init; }

    public required EnemyPresentation Presentation { get; init; }

    public required EnemyProjectileEngine Projectiles { get; init; }

    public required ICeresEscapeStatus CeresEscape { get; init; }
}
