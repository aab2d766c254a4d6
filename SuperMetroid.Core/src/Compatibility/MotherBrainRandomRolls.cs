namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Mother Brain and Madness's random rolls. The brain body's spark feed
/// clears one random bit in each of two words and then sparkles only when
/// <i>both</i> words are zero.
/// </summary>
internal static partial class MotherBrainRandomRolls
{
    /// <summary>
    /// A sparkle needs both fields to come up clear on the same roll.
    /// </summary>
    internal static RandomClearBitsChance ShardSparkles { get; } =
        RandomClearBitsChance.WhenAllClear(
            [new RandomSampleField(5, 1), new RandomSampleField(10, 1)]);

    internal static RandomSampleField ForwardInchWait { get; } =
        new RandomSampleField(1, 1);

    /// <summary>
    /// The initializer runs when the type initializes, which marks the type in the catalog.
    /// </summary>
    private static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(
            typeof(MotherBrainRandomRolls));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // If Begin declines the type, nothing is named or catalogued.
        if (!__registry.Begin(typeof(MotherBrainRandomRolls)))
        {
            return;
        }
        __registry.Name(typeof(MotherBrainRandomRolls), new StateGraphName("SuperMetroid.Core.Compatibility.MotherBrainRandomRolls", []));
        __registry.Catalog(typeof(MotherBrainRandomRolls), new StateGraphName("SuperMetroid.Core.Compatibility.MotherBrainRandomRolls", []), [new StateGraphCatalogMember("ShardSparkles", () => ShardSparkles)]);
    }
}
