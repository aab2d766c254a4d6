/*
 * Holds three integer timing constants (a first delay, a first delay used after Ceres, and a
 * repeat interval) and registers only this class's name with the state-graph registry.
 */
namespace SuperMetroid.Core.Enemies.Gunship;

internal static partial class GunshipHoverSoundDefinitions
{
    internal const int FirstDelay = 71;

    internal const int FirstDelayAfterCeres = 1;

    internal const int Interval = 70;

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(GunshipHoverSoundDefinitions))) return;
        __registry.Name(typeof(GunshipHoverSoundDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipHoverSoundDefinitions"));
    }
}
