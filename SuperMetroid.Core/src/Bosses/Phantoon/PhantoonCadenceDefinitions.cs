/*
 * Phantoon's shared update timings are kept here as static readonly fields, each built once and
 * reused by every reader. Four alternations use an argument of 1 and one uses 2. FadeStep and
 * OrbitCloses differ only in their second argument, 0 versus 1.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal static partial class PhantoonCadenceDefinitions
{
    internal static readonly UpdateAlternation HurtFlashShown = new(2);

    internal static readonly UpdateCadence FadeStep = new(2, 0);

    internal static readonly UpdateAlternation FigureEightReverses = new(1);

    internal static readonly UpdateCycle FirstEyeClosedChoice = new(4, 2);

    internal static readonly UpdateCadence OrbitCloses = new(2, 1);

    internal static readonly UpdateAlternation RisingFlameDriftsLeft = new(1);

    internal static readonly UpdateCadence DeathPixelationGrows = new(16, 0);

    internal static readonly UpdateCadence PowerReturnStep = new(4, 0);

    internal static readonly UpdateAlternation OddRageWave = new(1);

    internal static readonly UpdateAlternation DyingFadeIn = new(1);
}
