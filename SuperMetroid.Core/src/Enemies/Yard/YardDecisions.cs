namespace SuperMetroid.Core.Enemies.Yard;

using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;

/// <summary>
/// Yard RNG consequences.
/// </summary>
internal static partial class YardDecisions
{
    /// <summary>
    /// Official empty-shell reopen rule after the normal closed holding period.
    /// </summary>
    internal static readonly RandomChance HoldsShellClosedAgain = RandomChance.Highest(1, RandomSampleField.OneOf(2));
}
