using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.Sparks;

/// <summary>
/// Common starting driver segment plus the base action time.
/// </summary>
internal sealed partial record SparkSpawnSettings(
    SparkMovementDefinition Start,
    int BaseActionTime
) : EnemySpawnSettings;
