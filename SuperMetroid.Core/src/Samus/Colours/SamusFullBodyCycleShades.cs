using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Colours;

/// <summary>
/// The time-cycle shades of Samus's full suit.
/// </summary>
public static partial class SamusFullBodyCycleShades
{
    /// <summary>The Speed Booster boost's shine for the given suit.</summary>
    internal static SamusFullBodyCycleShade SpeedBoostShade(SamusSuit suit) =>
        new(SamusFullBodyCycleFamily.SpeedBooster, suit, 3);

    // Persistence

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A static class has no instance state, so only its name is declared, with no writer,
        // reader or visitor.
        if (!__registry.Begin(typeof(SamusFullBodyCycleShades))) return;

        __registry.Name(typeof(SamusFullBodyCycleShades),
            new StateGraphName("SuperMetroid.Core.Samus.Colours.SamusFullBodyCycleShades"));
    }
}
