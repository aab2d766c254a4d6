/*
 * Holds the intro's update timings as static readonly values: cadences given by a period and
 * phase, and alternations that switch after one count each way.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Frontend.Intro;

internal static partial class IntroCadenceDefinitions
{
    internal static readonly UpdateCadence BabyCriesInDance = new(period: 64, phase: 0);

    internal static readonly UpdateAlternation MotherBrainHurtShowsOwnColours = new(countsEachWay: 1);

    internal static readonly UpdateAlternation MotherBrainRoomShakesUp = new(countsEachWay: 1);

    internal static readonly UpdateCadence LaboratoryStep = new(period: 4, phase: 0);

    /// <summary>
    /// Same period as LaboratoryStep but with phase 1 instead of 0.
    /// </summary>
    internal static readonly UpdateCadence CrossfadeStep = new(period: 4, phase: 1);
}
