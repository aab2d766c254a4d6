namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// An aiming angle's slope, in the fixed point the original kept its angle tables in: 128
/// represents a slope of 0.5.
/// </summary>
public static partial class AimAngleSlope
{
    private const int RisePerPixel = 256;

    private const int RiseSpan = 256 * RisePerPixel;

    private const int RunSpan = 256;

    private const int Steepest = RiseSpan - 1;

    private const int SlopePerStep = 8;

    /// <summary>
    /// Read without an exception: a longer side that is zero modulo 256 reads as the steepest slope.
    /// </summary>
    internal static int Of(int shortSide, int longSide)
    {
        // Both sides wrap at 256 pixels. For example, short 64 and long 128 give 16384 / 128 =
        // 128, a slope of 0.5.
        var rise = Ensure.AtLeastZero(shortSide, nameof(shortSide)) * RisePerPixel % RiseSpan;
        var run = Ensure.AtLeastZero(longSide, nameof(longSide)) % RunSpan;

        // A zero run, which includes a long side of 256, returns 65535 instead of dividing by
        // zero.
        return run is 0 ? Steepest : rise / run;
    }

    /// <summary>
    /// The slope in angle index steps, eight units of slope per step.
    /// </summary>
    public static int TurnSteps(int shortSide, int longSide) =>
        Of(shortSide, longSide) / SlopePerStep;
}
