using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// Scroll data oscillating above its first line.
/// </summary>
/// <param name="BaseScroll">The value about which the wave oscillates.</param>
/// <param name="Amplitude">The peak deviation.</param>
/// <param name="Phase">The phase angle at the first line.</param>
/// <param name="Period">The wavelength in lines.</param>
/// <param name="FirstLine">The first line, inclusive.</param>
/// <param name="EndLine">One past the last line, exclusive.</param>
public sealed partial record ScrollWave(
    int BaseScroll,
    UnsignedSixteenSixteen Amplitude,
    TrigonometryAngle Phase,
    int Period,
    int FirstLine,
    int EndLine) : LineScroll
{
    /// <inheritdoc/>
    public int Period { get; init => field = Ensure.BetweenInclusive(1, int.MaxValue, value); } = Ensure.BetweenInclusive(1, int.MaxValue, Period);

    /// <inheritdoc/>
    public int FirstLine { get; init => field = Ensure.BetweenInclusive(0, 224, value); } = Ensure.BetweenInclusive(0, 224, FirstLine);

    /// <inheritdoc/>
    public int EndLine { get; init => field = Ensure.BetweenInclusive(FirstLine, 224, value); } = Ensure.BetweenInclusive(FirstLine, 224, EndLine);
}
