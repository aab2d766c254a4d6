using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

// Projects a speed onto an object's travel direction. A negative speed is read as its unsigned sixteen-bit wrap,
// not as a signed value.
public static partial class SpeedAlongAngle
{
    private const int SpeedSteps = 65536;

    public static SignedEightEight Along(SignedEightEight speed, TrigonometryAngle angle)
    {
        int units = speed.InTwoHundredFiftySixthsOfPixel;
        // A negative speed takes its sixteen-bit wrap: -256, one pixel backwards, becomes 65280
        // before it is projected.
        int unbiased = units < 0 ? units + SpeedSteps : units;
        return SignedEightEight.Wrapped(UnitComponent.SineOf(angle).ReachOf(unbiased));
    }

    #region State graph

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SpeedAlongAngle))) return;
        __registry.Name(typeof(SpeedAlongAngle), new StateGraphName("SuperMetroid.Core.Compatibility.SpeedAlongAngle", Array.Empty<Type>()));
    }

    #endregion
}
