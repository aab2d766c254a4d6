using System.Collections.Frozen;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class SamusBeamCombinationTableOrder
{
    /// <summary>
    /// A combination's position here is its table index, so entries must not be reordered: the
    /// combinations in Core's listed order, whose values are the sums of their beams' bits.
    /// </summary>
    internal static readonly SamusBeamCombination[] TableOrder = [.. SamusBeamCombinationKeys.ListedOrder];

    /// <summary>
    /// The key is the combination and the value is its position. A repeated combination would throw
    /// while this class initialises.
    /// </summary>
    private static readonly FrozenDictionary<SamusBeamCombination, int> TablePosition =
        Enumerable.Range(0, TableOrder.Length).ToFrozenDictionary(index => TableOrder[index]);

    extension(SamusBeamCombination combination)
    {
        internal int TableIndex
        {
            get
            {
                // Combinations missing from TableOrder throw rather than getting a default index.
                if (!TablePosition.TryGetValue(combination, out int index))
                    throw new ArgumentOutOfRangeException(
                        nameof(combination), combination, "Undefined beam combination.");
                return index;
            }
        }
    }
}
