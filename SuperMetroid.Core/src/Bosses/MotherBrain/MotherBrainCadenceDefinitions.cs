/*
 * Mother Brain's recurring per-update timings, held as static read-only values built when the
 * class is first used: cycles, alternations and cadences, each with its own numeric arguments.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Mother Brain's recurring works, per update.
/// </summary>
internal static partial class MotherBrainCadenceDefinitions
{
    /// <summary>
    /// The baby, its hit, neck, brain and Baby Metroid shake steps all take the same arguments, 4
    /// and 2, yet each is declared on its own, so one can be retuned without changing the rest.
    /// </summary>
    internal static readonly UpdateCycle BabyShakeStep = new UpdateCycle(4, 2);
    internal static readonly UpdateCycle BabyHitShakeStep = new UpdateCycle(4, 2);
    internal static readonly UpdateAlternation BabyDeathFlickerShown = new UpdateAlternation(1);
    internal static readonly UpdateCadence BabyHealSound = new UpdateCadence(8, 0);
    internal static readonly UpdateCadence AscentStep = new UpdateCadence(4, 0);
    internal static readonly UpdateCadence CorpseDustSound = new UpdateCadence(8, 0);
    internal static readonly UpdateCadence FinishOffPosture = new UpdateCadence(32, 0);
    internal static readonly UpdateAlternation HurtFlashWhite = new UpdateAlternation(1);
    internal static readonly UpdateCadence DeathFadeHidesBody = new UpdateCadence(2, 0);
    internal static readonly UpdateCycle NeckShakeStep = new UpdateCycle(4, 2);
    internal static readonly UpdateCycle BrainShakeStep = new UpdateCycle(4, 2);
    /// <summary>
    /// The only alternation built with 2 rather than 1.
    /// </summary>
    internal static readonly UpdateAlternation RainbowColoursStep = new UpdateAlternation(2);
    internal static readonly UpdateCadence RainbowMissileDrain = new UpdateCadence(4, 0);
    internal static readonly UpdateCycle BabyMetroidShakeStep = new UpdateCycle(4, 2);
}
