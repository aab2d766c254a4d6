using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

/// <summary>
///     A unit vector along a cone's edge, scaled to the hardware's fine sine.
///     Down is the negated cosine because screen rows grow downward while the
///     hardware's trigonometry measures height upward.
/// </summary>
public readonly partial record struct ConeEdgeDirection(int Across, int Down)
{
    public int Across { get; init; } = Across;
    public int Down { get; init; } = Down;

    /// <summary>
    /// Across is the sine of the edge angle. Down negates the sine a quarter turn further on, so an
    /// angle pointing up gives a negative row step.
    /// </summary>
    public static ConeEdgeDirection Toward(TrigonometryAngle edge) => new(
        Trigonometry.FineSignedSine(edge),
        -Trigonometry.FineSignedSine(edge + TrigonometryAngle.QuarterTurn));

    private const int StepLength = 32767;

    /// <summary>
    ///     A computed sine sits one unit low at the edges, so the reach test
    ///     gets a half-pixel allowance rather than shaving the edge ray.
    /// </summary>
    public const int HalfPixelAllowance = 16384;
}
