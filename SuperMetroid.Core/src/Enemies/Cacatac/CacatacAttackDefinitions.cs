using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Cacatac;

/// <summary>
/// Names Cacatac's vanilla attack accounting without adding independent RNG rolls.
/// </summary>
internal static partial class CacatacAttackDefinitions
{
    internal static readonly RandomSampleField AttackRoll = RandomSampleField.OneOf(256);
    /// <summary>
    /// Attacks on the 3 lowest of 256 outcomes, a 3/256 chance (about 1.2%) per roll.
    /// </summary>
    internal static readonly RandomChance Attacks = RandomChance.Lowest(3, AttackRoll);
}
