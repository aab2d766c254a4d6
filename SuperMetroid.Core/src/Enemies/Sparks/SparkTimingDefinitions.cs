namespace SuperMetroid.Core.Enemies.Sparks;

/// <summary>
/// Shared cadence constants.
/// </summary>
internal static partial class SparkTimingDefinitions
{
    /// <summary>
    /// One constant shared by every spark, so changing it retimes all of them.
    /// </summary>
    internal const int ExtraTimeOut = 8;
}
