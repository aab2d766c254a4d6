using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.Sparks;

/// <summary>Ordinary species-owned reactions for the sparks.</summary>
internal static partial class SparkReactions
{
    /// <summary>
    /// Built once and shared, so every spark reacts through this same instance.
    /// </summary>
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Spark.Shot");
}
