using System.Collections.Immutable;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// The numbers the Flashing Firefleas' controlling machine is built from.
/// </summary>
internal static partial class FirefleaFxDefinitions
{
    internal const int FlashDuration = 6;

    internal const int KilledToHoldFlash = 5;

    /// <summary>
    /// The darknesses' levels on the grey ladder.
    /// </summary>
    internal static readonly ImmutableArray<int> DarknessLevels = [0, 6, 12, 18, 24, 25];

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin declines the type, nothing else is registered for it.
        if (!__registry.Begin(typeof(FirefleaFxDefinitions))) { return; }
        __registry.Name(typeof(FirefleaFxDefinitions), new("SuperMetroid.Core.Fx.FirefleaFxDefinitions"));
        // Registers the element type used by DarknessLevels.
        __registry.ImmutableArray<int>();
    }
}
