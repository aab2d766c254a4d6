/*
 * Describes how far a door pushes Samus each step. The amount is either a fixed non-negative value
 * or, when unset, a default that Step picks from the door's direction. Every amount built from
 * pixel counts goes through Pixels, which adds whole pixels to a numerator/denominator fraction of
 * a pixel.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

public readonly partial record struct DoorSamusSpeed : IStateGraphNode
{
    /// <summary>
    /// A null amount makes Step fall back to VerticalDefault or HorizontalDefault, depending on the
    /// direction it is given.
    /// </summary>
    public static DoorSamusSpeed AxisDefault { get; } = new(perStep: null);
    public static DoorSamusSpeed None { get; } = new(SignedEightEight.Zero);

    /// <summary>
    /// 1 whole pixel plus 1/2, so one and a half pixels; the horizontal default below is 0 plus
    /// 25/32 of a pixel.
    /// </summary>
    private static readonly SignedEightEight VerticalDefault = Pixels(1, 1, 2);
    private static readonly SignedEightEight HorizontalDefault = Pixels(0, 25, 32);

    private readonly SignedEightEight? _perStep;

    private DoorSamusSpeed(SignedEightEight? perStep)
    {
        _perStep = perStep;
    }

    public static DoorSamusSpeed PixelsPerStep(
        int wholePixels,
        int numerator = 0,
        int denominator = 1)
    {
        return new(Pixels(wholePixels, numerator, denominator));
    }

    public static DoorSamusSpeed PerStep(SignedEightEight perStep)
    {
        // Only negative amounts are rejected; zero is accepted, as None uses.
        return perStep.IsNegative
            ? throw new ArgumentOutOfRangeException(
                nameof(perStep),
                perStep,
                "A door pushes Samus forward.")
            : new(perStep);
    }

    public SignedEightEight Step(DoorDirection direction)
    {
        return _perStep ?? (DoorDirections.IsVertical(direction)
            ? VerticalDefault
            : HorizontalDefault);
    }

    private static SignedEightEight Pixels(
        int wholePixels,
        int numerator,
        int denominator)
    {
        // Requires wholePixels >= 0 and 0 <= numerator <= denominator - 1 before adding, so
        // PixelsPerStep(2, 3, 4) gives 2 pixels plus 3/4, while a numerator of 4 over 4 throws.
        return SignedEightEight.FromPixels(Ensure.AtLeastZero(
                   wholePixels,
                   nameof(wholePixels)))
               + SignedEightEight.FromPixelFraction(
                   Ensure.BetweenInclusive(
                       0,
                       denominator - 1,
                       numerator,
                       nameof(numerator)),
                   denominator);
    }

}
