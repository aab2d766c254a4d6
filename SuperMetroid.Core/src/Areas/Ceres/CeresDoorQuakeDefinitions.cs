/*
 * Holds the tuning values for Ceres door earthquakes: frame counts for strong and light quakes,
 * two random chances, and the four-step offset cycle that CeresDoorQuake reads. PhaseOffsets is
 * also exposed to the state graph as a catalog member.
 */
using System;
using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresDoorQuakeDefinitions
{
    internal const int StrongQuakeFrames = 4;
    internal const int LightQuakeFrames = 2;
    internal static readonly RandomChance StrongQuake = RandomChance.Lowest(128, RandomSampleField.OneOf(4096));
    internal static readonly RandomChance RumbleExplosion = RandomChance.Lowest(1, RandomSampleField.RangePart(4));
    /// <summary>
    /// One full cycle of x offsets; CeresDoorQuake picks an entry by frame count modulo this
    /// length.
    /// </summary>
    internal static readonly int[] PhaseOffsets = [0, -4, -1, 3];
    /// <summary>
    /// Evaluated during static initialization, so the type is marked for catalog initialization as
    /// soon as its statics first run.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(CeresDoorQuakeDefinitions));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresDoorQuakeDefinitions)))
        {
            return;
        }

        __registry.Name(typeof(CeresDoorQuakeDefinitions), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresDoorQuakeDefinitions"));
        __registry.Array<int>();
        __registry.Array<int>();
        // The catalog entry reads PhaseOffsets through a lambda, so it returns whatever array the
        // field holds at the moment it is asked.
        __registry.Catalog(typeof(CeresDoorQuakeDefinitions), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresDoorQuakeDefinitions"), new StateGraphCatalogMember[] { new StateGraphCatalogMember(nameof(PhaseOffsets), () => PhaseOffsets) });
    }
}
