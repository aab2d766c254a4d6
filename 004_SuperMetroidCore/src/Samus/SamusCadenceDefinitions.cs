using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus;

/// <summary>
/// Frame cadences for Samus effects. Each Period is a count of frames between occurrences.
/// </summary>
internal static partial class SamusCadenceDefinitions
{
    internal static readonly UpdateCadence BlockScansLeftToRight =
        new(Period: 2, Phase: 0);

    internal static readonly UpdateCadence CrystalFlashDrain =
        new(Period: 8, Phase: 0);

    internal static readonly UpdateCadence LiquidDamageSound =
        new(Period: 8, Phase: 0);

    /// <summary>
    /// This is the longest period here, at 128 frames between breath bubbles.
    /// </summary>
    internal static readonly UpdateCadence BreathBubble =
        new(Period: 128, Phase: 0);

    internal static readonly UpdateCadence LavaSpraySound =
        new(Period: 2, Phase: 0);

    internal static readonly UpdateCadence ReserveRefillSound =
        new(Period: 8, Phase: 0);

    internal static readonly UpdateCadence SpeedEchoCapture =
        new(Period: 4, Phase: 0);

    internal static readonly UpdateAlternation InvincibilityFlickerHidden =
        new(Phase: 1);

    /// <summary>
    /// This differs from ElevatorRideDrawn only in its phase, 1 against 0.
    /// </summary>
    internal static readonly UpdateCadence CrashEchoesDrawn =
        new(Period: 2, Phase: 1);

    internal static readonly UpdateAlternation HurtColoursShown =
        new(Phase: 1);

    internal static readonly UpdateCadence ElevatorRideDrawn =
        new(Period: 2, Phase: 0);
}
