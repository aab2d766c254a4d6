/*
 * Turns a running earthquake frame count into a horizontal offset for Ceres doors by cycling
 * through a fixed offset table.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresDoorQuake
{
    /// <summary>
    /// Indexes modulo the table length. With four offsets, frame 6 gives 6 % 4 = 2 and so an offset
    /// of -1. A negative count gives a negative remainder and throws IndexOutOfRangeException.
    /// </summary>
    internal static int XOffset(int earthquakeFrames)
    {
        return CeresDoorQuakeDefinitions.PhaseOffsets[earthquakeFrames % CeresDoorQuakeDefinitions.PhaseOffsets.Length];
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresDoorQuake)))
        {
            return;
        }

        __registry.Name(typeof(CeresDoorQuake), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresDoorQuake"));
    }
}
