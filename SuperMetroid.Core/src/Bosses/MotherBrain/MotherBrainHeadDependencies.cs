using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Cohesive Mother Brain Head dependencies.
/// </summary>
internal sealed partial record MotherBrainHeadDependencies
{
    /// <summary>
    /// Room instance identity.
    /// </summary>
    public required EnemyRoomBinding Room { get; init; }

    /// <summary>
    /// Read-only enemy places.
    /// </summary>
    public required EnemyPlaces Places { get; init; }

    /// <summary>
    /// Enemy projectile surface.
    /// </summary>
    public required EnemyProjectileEngine Projectiles { get; init; }

    /// <summary>
    /// Enemy sound requests.
    /// </summary>
    public required EnemyAudioQueue Audio { get; init; }

    /// <summary>
    /// Enemy renderer surface.
    /// </summary>
    public required EnemyPresentation Presentation { get; init; }

    /// <summary>
    /// Room-frame handler context.
    /// </summary>
    public required EnemyFrameContext FrameContext { get; init; }

    /// <summary>
    /// Room actor accessor.
    /// </summary>
    public required IMotherBrainRoomActors RoomActors { get; init; }

    /// <summary>
    /// Shared projectile boundary.
    /// </summary>
    public required MotherBrainProjectiles ProjectileAttacks { get; init; }
}
