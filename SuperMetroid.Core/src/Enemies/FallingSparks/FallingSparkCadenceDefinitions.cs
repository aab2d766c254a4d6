using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.FallingSparks;

/// <summary>
/// The Falling Spark's named cadence definitions. One home keeps every reader on the same
/// values.
/// </summary>
internal static partial class FallingSparkCadenceDefinitions
{
    /// <summary>The spark trail's cadence: every fourth update, at offset zero.</summary>
    internal static readonly UpdateCadence SparkTrail = new(4, 0);
}
