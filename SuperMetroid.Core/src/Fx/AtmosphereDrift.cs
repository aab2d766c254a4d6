/*
 * Turns a drawn rain wind state into a signed horizontal rain speed, using the wind speeds held in
 * AtmosphereDriftDefinitions, and names the class in the state graph registry.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

public static partial class AtmosphereDrift
{
    // Horizontal rain speed per frame for the drawn wind state.
    public static SignedEightEight RainHorizontalVelocity(RainWind wind)
    {
        // Left winds negate the shared speed and right winds use it as is, so both gentle winds
        // have the same magnitude. Any value outside the four named states throws.
        return wind switch {
            RainWind.StrongLeft => -AtmosphereDriftDefinitions.StrongWindSpeed,
            RainWind.StrongRight => AtmosphereDriftDefinitions.StrongWindSpeed,
            RainWind.GentleLeft => -AtmosphereDriftDefinitions.GentleWindSpeed,
            RainWind.GentleRight => AtmosphereDriftDefinitions.GentleWindSpeed,
            _ => throw new ArgumentOutOfRangeException(nameof(wind), wind, "Undefined rain wind."),
        };
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(AtmosphereDrift))) {
            return;
        }
        __registry.Name(
            typeof(AtmosphereDrift),
            new StateGraphName(
                "SuperMetroid.Core.Fx.AtmosphereDrift",
                []));
    }
}
