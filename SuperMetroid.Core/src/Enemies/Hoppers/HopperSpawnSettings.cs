using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Hoppers;

/// <summary>
/// Spawn-time configuration for a hopper. Immutable, a node in the world's thaw graph, and part of the
/// <see cref="HoppersEntity"/> aggregate (so it round-trips with the entity, no separate saved field).
/// </summary>
internal sealed partial record HopperSpawnSettings(
    HopperSurface Surface
) : EnemySpawnSettings;
