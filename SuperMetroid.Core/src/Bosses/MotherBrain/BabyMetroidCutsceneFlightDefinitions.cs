/*
 * Gathers the fixed numbers of a cutscene flight in one static class: integer divisors and
 * coordinates, reach boxes, points and offsets in room pixels, speeds and accelerations as signed
 * eight-eight values, and headings as rotation angles. Each value is set once at type
 * initialization and none is changed here.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class BabyMetroidCutsceneFlightDefinitions
{
    /// <summary>
    /// These five are compile-time integer constants, so C# copies their values into the code that
    /// uses them, and the divisors are whole numbers rather than fixed-point values.
    /// </summary>
    internal const int GentleAccelerationDivisor = 16;
    internal const int StareDownOffsetX = -4;
    internal const int StareDownY = 96;
    internal const int ChargeStartDivisor = 6;
    internal const int FinalChargeDivisor = 4;

    /// <summary>
    /// The two reaches differ only in size: four by four pixels here, eight by eight for
    /// BrainLatchReach.
    /// </summary>
    internal static readonly Extent16<RoomPixels> TargetReach =
        new Extent16<RoomPixels>(4, 4);
    internal static readonly Extent16<RoomPixels> BrainLatchReach =
        new Extent16<RoomPixels>(8, 8);
    internal static readonly SignedEightEight BrainDrainAcceleration =
        SignedEightEight.FromPixels(2);
    /// <summary>
    /// Built from a fraction, so one sixteenth of a pixel, far below the two whole pixels of
    /// BrainDrainAcceleration.
    /// </summary>
    internal static readonly SignedEightEight SamusLatchAcceleration =
        SignedEightEight.FromPixelFraction(1, 16);
    internal static readonly Position16<RoomPixels> ArrivalPoint =
        new Position16<RoomPixels>(320, 96);

    internal static readonly RotationAngle CurveStartHeading =
        RotationAngle.FromSteps(216);
    internal static readonly RotationAngle CurveTargetHeading =
        RotationAngle.FromSteps(176);
    /// <summary>
    /// Unlike the whole-step headings around it, this turn is a step fraction, three over two, so
    /// one and a half steps.
    /// </summary>
    internal static readonly RotationAngle CurveTurn =
        RotationAngle.FromStepFraction(3, 2);
    internal static readonly RotationAngle FaceTargetHeading =
        RotationAngle.FromSteps(130);
    internal static readonly RotationAngle FaceTurn = RotationAngle.FromSteps(6);
    internal static readonly SignedEightEight CurveSpeed =
        SignedEightEight.FromPixels(10);
    internal static readonly SignedEightEight FaceSpeed =
        SignedEightEight.FromPixels(14);
    /// <summary>
    /// One eighth of a pixel, so CurveSpeed of ten pixels equals eighty of these steps.
    /// </summary>
    internal static readonly SignedEightEight CurveSpeedStep =
        SignedEightEight.FromPixelFraction(1, 8);
    internal static readonly SignedEightEight ApproachWrongWaySpeed =
        SignedEightEight.FromPixels(4);
    internal static readonly SignedEightEight StagingWrongWaySpeed =
        SignedEightEight.FromPixelFraction(1, 16);
    internal static readonly Position16<RoomPixels> RightEdgePoint =
        new Position16<RoomPixels>(272, 64);
    internal static readonly Position16<RoomPixels> FinalChargeStart =
        new Position16<RoomPixels>(305, 160);
    internal static readonly Position16<RoomPixels> FinalChargeAim =
        new Position16<RoomPixels>(290, 128);
    /// <summary>
    /// This offset and the two latch offsets change only Y, by -32, -24 and -20 pixels, with X left
    /// at zero.
    /// </summary>
    internal static readonly Offset16<RoomPixels> FinalChargeOffset =
        new Offset16<RoomPixels>(0, -32);
    internal static readonly SignedEightEight ApproachMaximumSpeed =
        SignedEightEight.FromPixels(5);
    internal static readonly Offset16<RoomPixels> BrainLatchOffset =
        new Offset16<RoomPixels>(0, -24);
    internal static readonly Offset16<RoomPixels> SamusLatchOffset =
        new Offset16<RoomPixels>(0, -20);
    /// <summary>
    /// The drag is sixteen times the gravity, one eighth against one hundred twenty-eighth of a
    /// pixel.
    /// </summary>
    internal static readonly SignedEightEight DeathFallDrag =
        SignedEightEight.FromPixelFraction(1, 8);
    internal static readonly SignedEightEight DeathFallGravity =
        SignedEightEight.FromPixelFraction(1, 128);
}
