using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Hoppers;

/// <summary>
/// Typed random-decision bundle for hoppers. One field today:
/// <see cref="HopsBig"/> encodes the 1/2 chance that decides whether the
/// creature makes big hops.
/// </summary>
[StateGraph]
internal static partial class HopperDecisions
{
    /// <summary>
    /// Chance that the hopper picks the big hop.
    /// <see cref="RandomSampleField.OneOf"/>(2) matches the source's bare
    /// "1 in 2" random.
    /// </summary>
    internal static readonly RandomChance HopsBig = RandomChance.Highest(
        values: 1,
        field: RandomSampleField.OneOf(2)
    );
}
