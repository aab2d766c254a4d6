/*
 * Holds Kraid's rock-launch constants: four leftward spit speeds, a rolled table that picks among
 * them, and gravity and drift values for rocks. It also registers the roll table with the state
 * graph so the table can be reached from the catalog.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

public static partial class KraidRockLaunchDefinitions
{
    /// <summary>
    /// Read as numerator over denominator, the four spit speeds are -3.75, -4, -4.5 and -4.75
    /// pixels.
    /// </summary>
    private static SignedEightEight SlowLeft { get; } = SignedEightEight.FromPixelFraction(-15, 4);
    private static SignedEightEight NormalLeft { get; } = SignedEightEight.FromPixels(-4);
    private static SignedEightEight FastLeft { get; } = SignedEightEight.FromPixelFraction(-9, 2);
    private static SignedEightEight FastestLeft { get; } = SignedEightEight.FromPixelFraction(-19, 4);
    /// <summary>
    /// The table holds eight entries and the SpitLaunch roll picks from them in turn; each of the
    /// four speeds appears exactly twice, so reordering the list changes which roll gives which
    /// speed but not each speed's two-in-eight share.
    /// </summary>
    internal static readonly WeightedRandomChoice<SignedEightEight> SpitLaunch =
        WeightedRandomChoice<SignedEightEight>.InTurn(
            KraidRandomRolls.SpitLaunch,
            [NormalLeft, SlowLeft, FastestLeft, FastLeft,
            FastestLeft, NormalLeft, FastLeft, SlowLeft]);

    internal static SignedEightEight RockGravity { get; } = SignedEightEight.FromPixelFraction(1, 4);
    /// <summary>
    /// Ceiling rocks gain speed by 3/32 against 1/4 for other rocks, so they accelerate at less
    /// than half the rate.
    /// </summary>
    internal static SignedEightEight CeilingRockGravity { get; } = SignedEightEight.FromPixelFraction(3, 32);
    internal static SignedEightEight RisingRockRise { get; } = SignedEightEight.FromPixels(-5);
    internal static SignedEightEight RockDrift { get; } = SignedEightEight.FromPixelFraction(1, 32);
    internal static SignedEightEight RockDriftRestart { get; } = SignedEightEight.FromPixels(1);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(KraidRockLaunchDefinitions))) return;
        __registry.Name(typeof(KraidRockLaunchDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRockLaunchDefinitions"));
        WeightedRandomChoice<SignedEightEight>.__StateRegister(__registry);
        WeightedRandomChoice<SignedEightEight>.__StateRegister(__registry);
        // Only SpitLaunch is catalogued; the speed, gravity and drift properties are not.
        __registry.Catalog(typeof(KraidRockLaunchDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRockLaunchDefinitions"), new StateGraphCatalogMember[] {
            new StateGraphCatalogMember("SpitLaunch", () => SpitLaunch)
        });
    }

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(KraidRockLaunchDefinitions));
}
