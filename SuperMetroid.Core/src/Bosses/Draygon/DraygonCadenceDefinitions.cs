/*
 * Fixed update cadences for Draygon's periodic effects, each built once as a static readonly value
 * and shared by every reader. The first argument is the period in ticks, as the existing comments
 * show with GrappleShock and GrabFoam at 8.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonCadenceDefinitions
{
    /// <summary>Draygon's grapple shock: every eighth tick.</summary>
    internal static readonly UpdateCadence GrappleShock = new(8, 0);

    internal static readonly UpdateAlternation HurtWhiteFlashShown = new(2);

    internal static readonly UpdateCadence TurretTurn = new(64, 0);
    internal static readonly UpdateCadence BreathBubble = new(128, 0);
    internal static readonly UpdateCadence EyeBreathBubble = new(128, 0);

    /// <summary>One foam sprite every eighth tick.</summary>
    internal static readonly UpdateCadence GrabFoam = new(8, 0);

    /// <summary>
    /// Dying foam uses twice the grab foam's period, so it appears half as often.
    /// </summary>
    internal static readonly UpdateCadence DyingFoam = new(16, 0);

    internal static readonly UpdateCadence DyingSmoke = new(8, 0);
}
