using System.Collections.Frozen;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class SamusBeamCombinationTableOrder
{
    /// <summary>
    /// A combination's position here is its table index, so entries must not be reordered.
    /// SpacetimeBeam sits at 14, ahead of SpazerWaveIce at 15.
    /// </summary>
    internal static readonly SamusBeamCombination[] TableOrder =
    [
        SamusBeamCombination.PlainShot,
        SamusBeamCombination.Power,
        SamusBeamCombination.Ice,
        SamusBeamCombination.IcePower,
        SamusBeamCombination.Wave,
        SamusBeamCombination.WavePower,
        SamusBeamCombination.WaveIce,
        SamusBeamCombination.WaveIcePower,
        SamusBeamCombination.Spazer,
        SamusBeamCombination.SpazerPower,
        SamusBeamCombination.SpazerIce,
        SamusBeamCombination.SpazerIcePower,
        SamusBeamCombination.SpazerWave,
        SamusBeamCombination.SpazerWavePower,
        SamusBeamCombination.SpacetimeBeam,
        SamusBeamCombination.SpazerWaveIce,
    ];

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
