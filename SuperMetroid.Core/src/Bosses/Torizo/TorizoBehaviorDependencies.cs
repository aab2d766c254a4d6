using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Bundled handles for Torizo ports.</summary>
internal sealed partial record TorizoBehaviorDependencies
{
    /// <summary>The room binding the Torizo code reaches.</summary>
    public required EnemyRoomBinding Room { get; init; }

    /// <summary>The terrain the Torizo code reaches.</summary>
    public required EnemyTerrain Terrain { get; init; }

    /// <summary>The projectile engine the Torizo code reaches.</summary>
    public required EnemyProjectileEngine Projectiles { get; init; }

    /// <summary>Room-state earthquake entity.</summary>
    public required RoomEarthquake Earthquake { get; init; }

    /// <summary>The audio queue the Torizo code reaches.</summary>
    public required EnemyAudioQueue Audio { get; init; }

    /// <summary>The presentation the Torizo code reaches.</summary>
    public required EnemyPresentation Presentation { get; init; }

    /// <summary>The frame context the Torizo code reaches.</summary>
    public required EnemyFrameContext FrameContext { get; init; }

    /// <summary>The collision the Torizo code reaches.</summary>
    public required EnemyCollision Collision { get; init; }

    /// <summary>The deaths and drops the Torizo code reaches.</summary>
    public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }

    /// <summary>The pass events the Torizo code reaches.</summary>
    public required EnemyPassEvents PassEvents { get; init; }
}
