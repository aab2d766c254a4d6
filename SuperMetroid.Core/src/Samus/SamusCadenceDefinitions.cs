/*
 * Groups fixed, shared schedules for recurring Samus behaviour: each field is built once as a
 * static read-only value from a period and phase, or, for alternations, from a count each way.
 * Because the class is partial, other parts of the same class can add further schedules.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus;

internal static partial class SamusCadenceDefinitions
{
    internal static readonly UpdateCadence BlockScansLeftToRight =
        new(period: 2, phase: 0);

    internal static readonly UpdateCadence CrystalFlashDrain =
        new(period: 8, phase: 0);

    internal static readonly UpdateCadence LiquidDamageSound =
        new(period: 8, phase: 0);

    internal static readonly UpdateCadence BreathBubble =
        new(period: 128, phase: 0);

    internal static readonly UpdateCadence LavaSpraySound =
        new(period: 2, phase: 0);

    internal static readonly UpdateCadence ReserveRefillSound =
        new(period: 8, phase: 0);

    internal static readonly UpdateCadence SpeedEchoCapture =
        new(period: 4, phase: 0);

    internal static readonly UpdateAlternation InvincibilityFlickerHidden =
        new(countsEachWay: 1);

    /// <summary>
    /// Phase 1 makes this the only schedule here with a nonzero phase; all other period-2 schedules
    /// use phase 0.
    /// </summary>
    internal static readonly UpdateCadence CrashEchoesDrawn =
        new(period: 2, phase: 1);

    /// <summary>
    /// Uses the same count each way as the invincibility flicker.
    /// </summary>
    internal static readonly UpdateAlternation HurtColoursShown =
        new(countsEachWay: 1);

    internal static readonly UpdateCadence ElevatorRideDrawn =
        new(period: 2, phase: 0);
}
