/*
 * Holds the Mochtroid tuning values: a free-flight speed cap of three whole pixels, an attached
 * drain period of 80 countdown steps and a one-pixel attached speed; registration only names the
 * type.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Metroids;

internal static partial class MochtroidBehaviorDefinitions
{
    internal static readonly SignedSixteenSixteen FastestFlight =
        SignedSixteenSixteen.FromWholePixels(3);
    internal const int AttachedDrainPeriod = 80;
    internal static SignedSixteenSixteen AttachedSpeed { get; } =
        SignedSixteenSixteen.FromWholePixels(1);

    internal static void __StateRegister(
        IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(MochtroidBehaviorDefinitions))) return;
        __registry.Name(
            typeof(MochtroidBehaviorDefinitions),
            new("SuperMetroid.Core.Enemies.Metroids.MochtroidBehaviorDefinitions"));
    }
}
