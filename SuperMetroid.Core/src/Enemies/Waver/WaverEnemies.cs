/*
 * Holds the Waver's motion tuning: a wave height of 4, a horizontal speed from
 * FromPixelFraction(3, 2), a wave step of two rotation steps and a fixed spin angle. Its spawn
 * settings carry only the facing direction.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Waver;

internal static partial class WaverMotionDefinitions
{
    internal const int WaveHeight = 4;

    internal static SignedSixteenSixteen HorizontalSpeed { get; }
        = SignedSixteenSixteen.FromPixelFraction(3, 2);

    internal static RotationAngle WaveStep { get; }
        = RotationAngle.FromSteps(2);

    internal static TrigonometryAngle SpinPlaceInHalfTurn { get; }
        = new(0x38);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(WaverMotionDefinitions))) return;
        __registry.Name(typeof(WaverMotionDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverMotionDefinitions"));
    }
}

internal sealed partial record WaverSpawnSettings(
    HorizontalDirection Facing) : EnemySpawnSettings;
