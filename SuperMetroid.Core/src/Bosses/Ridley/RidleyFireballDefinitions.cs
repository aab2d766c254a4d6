/*
 * Collects fixed values for Ridley's fireball: the muzzle offset for facing left, the speed, the
 * count of afterburn stages and the aim angle bounds for each facing.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class RidleyFireballDefinitions
{
    internal const int AfterburnStages = 3;
    internal static readonly Offset16<RoomPixels> MuzzleFacingLeft =
            new Offset16<RoomPixels>(-25, -43);
    internal static readonly SignedEightEight FireballSpeed =
        SignedEightEight.FromPixels(5);
    /// <summary>
    /// Angles count a full turn as 256, so the left-facing aim range from 176 to 235 spans 59
    /// steps, as does its mirrored right-facing range from 21 to 80.
    /// </summary>
    internal static readonly TrigonometryAngle LeftFacingAimStart =
            new TrigonometryAngle(176);
    internal static readonly TrigonometryAngle LeftFacingAimEnd =
        new TrigonometryAngle(235);
    internal static readonly TrigonometryAngle LeftFacingAimSplit =
        new TrigonometryAngle(64);
    /// <summary>
    /// Right-facing angles mirror the left-facing ones as 256 minus the angle: 256 − 235 = 21, 256
    /// − 176 = 80, and 256 − 64 = 192.
    /// </summary>
    internal static readonly TrigonometryAngle RightFacingAimStart =
        new TrigonometryAngle(21);
    internal static readonly TrigonometryAngle RightFacingAimEnd =
        new TrigonometryAngle(80);
    internal static readonly TrigonometryAngle RightFacingAimSplit =
        new TrigonometryAngle(192);
}
