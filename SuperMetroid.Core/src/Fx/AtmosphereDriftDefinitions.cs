/*
 * Holds the rain, spore and fog speed values and a weighted draw that picks one of four rain wind
 * states. It registers that draw with the state graph registry as a catalog member.
 * AtmosphereDrift reads the strong and gentle wind speeds from here to turn a drawn wind into a
 * horizontal speed.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

public static partial class AtmosphereDriftDefinitions
{
    private static readonly bool __StateCatalogInitialized;

    public static SignedEightEight RainFallSpeed { get; }

    public static SignedEightEight SporesRiseSpeed { get; }

    public static SignedEightEight FogRiseSpeed { get; }

    public static SignedEightEight FogDriftSpeed { get; }

    /// <summary>
    /// Lists StrongLeft, StrongRight, GentleLeft and GentleRight in that order, with a sample field
    /// of OneOf(4), four being the count of listed winds.
    /// </summary>
    internal static WeightedRandomChoice<RainWind> RainWindDraw { get; }
        = WeightedRandomChoice<RainWind>.InTurn(RandomSampleField.OneOf(4), RainWind.StrongLeft, RainWind.StrongRight, RainWind.GentleLeft, RainWind.GentleRight);

    public static SignedEightEight StrongWindSpeed { get; }

    public static SignedEightEight GentleWindSpeed { get; }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(AtmosphereDriftDefinitions))) {
            return;
        }
        __registry.Name(
            typeof(AtmosphereDriftDefinitions),
            new StateGraphName(
                "SuperMetroid.Core.Fx.AtmosphereDriftDefinitions",
                []));
        __registry.Enum<RainWind>(
            new StateGraphName(
                "SuperMetroid.Core.Fx.RainWind",
                []),
            false);
        WeightedRandomChoice<RainWind>.__StateRegister(__registry);
        __registry.Enum<RainWind>(
            new StateGraphName(
                "SuperMetroid.Core.Fx.RainWind",
                []),
            false);
        WeightedRandomChoice<RainWind>.__StateRegister(__registry);
        // The catalog member holds a lambda, so RainWindDraw is read whenever the catalog invokes
        // it rather than captured at registration.
        __registry.Catalog(
            typeof(AtmosphereDriftDefinitions),
            new StateGraphName(
                "SuperMetroid.Core.Fx.AtmosphereDriftDefinitions",
                []),
            new StateGraphCatalogMember[] {
                new("RainWindDraw", () => RainWindDraw),
            });
    }
}
