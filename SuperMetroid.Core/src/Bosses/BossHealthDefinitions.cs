namespace SuperMetroid.Core.Bosses;

/// <summary>
/// Every boss's full health.
/// </summary>
internal static partial class BossHealthDefinitions
{
    /// <summary>
    /// Each boss's full health when its fight begins and when a refill succeeds.
    /// </summary>
    internal const int RefilledFullHealth = 0x7FFF;
}
