using System;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// The sine of a <see cref="TrigonometryAngle"/>, at the coarse and fine
/// precisions velocities and displacements are given in.
/// </summary>
public static partial class Trigonometry
{
  private const int FineStepsPerCoarseStep = 256;
  private const decimal Pi = 3.1415926535897932384626433833m;

  /// <summary>
  /// Halving the 0..65535 half-wave gives 0..32767, so a quarter turn gives 32767.
  /// </summary>
  public static int FineSignedSine(TrigonometryAngle angle) =>
    angle.WithSineSign(UnsignedHalfWave(angle.StepsIntoHalfTurn) / 2);

  /// <summary>
  /// A signed sine of 256 at a quarter turn makes the velocity exactly peakPixels.
  /// </summary>
  public static SignedEightEight SineVelocity(TrigonometryAngle angle, int peakPixels) =>
    SignedEightEight.FromTwoHundredFiftySixthsOfPixel(peakPixels * SignedSine(angle));

  public static SignedSixteenSixteen SineDisplacement(TrigonometryAngle angle, int peakPixels) =>
    SignedSixteenSixteen.FromTwoHundredFiftySixthsOfPixel(peakPixels * SignedSine(angle));

  /// <summary>
  /// Because the fine sine never exceeds 32767, this is 0..127.
  /// </summary>
  public static int CoarseSizeOfFineSine(TrigonometryAngle angle) =>
    Math.Abs(FineSignedSine(angle)) / FineStepsPerCoarseStep;

  // The peak of the coarse wave is a whole 256, which the half-wave itself
  // caps one short of.
  public static int SignedSine(TrigonometryAngle angle)
  {
    var steps = angle.StepsIntoHalfTurn;

    // Step 64 yields 256 here, while every other step takes the capped half-wave.
    return angle.WithSineSign(steps == 64 ? FineStepsPerCoarseStep : CoarseHalfWave(steps));
  }

  public static int CoarseHalfWave(int step)
  {
    if (step is < 0 or >= 128)
    {
      throw new ArgumentOutOfRangeException(nameof(step));
    }

    // The cap keeps 256 * 1 from reaching 256. The int cast truncates toward zero.
    return Math.Min(255, (int)(FineStepsPerCoarseStep * UnitHalfWave(step)));
  }

  public static int UnsignedHalfWave(int step)
  {
    if (step is < 0 or >= 128)
    {
      throw new ArgumentOutOfRangeException(nameof(step));
    }

    // At step 64 the unit value is exactly 1, so this peaks at 65535.
    return (int)(65535m * UnitHalfWave(step));
  }

  public static UnsignedSixteenSixteen HalfWaveShare(int step) =>
    UnsignedSixteenSixteen.FromRaw((uint)UnsignedHalfWave(step));

  // The sine over a half-turn of 128 steps, from its Taylor series.
  internal static decimal UnitHalfWave(int step)
  {
    if (step is < 0 or >= 128)
    {
      throw new ArgumentOutOfRangeException(nameof(step));
    }

    // sin(x) equals sin(pi - x), so step 100 is taken as 28. Series input stays within pi/2, where
    // it converges quickly.
    var fromEdge = Math.Min(step, 128 - step);

    // The edges and the peak return exact values instead of a rounded series sum.
    if (fromEdge == 0)
    {
      return 0m;
    }

    if (fromEdge == 64)
    {
      return 1m;
    }

    var radians = fromEdge * Pi / 128m;
    var radiansSquared = radians * radians;
    var term = radians;
    var sum = radians;

    // Twelve terms, through x^23, leave an error far below 1/65535 at pi/2.
    for (var n = 1; n < 12; n++)
    {
      // Each term is the previous one times -x^2 / ((2n)(2n + 1)).
      term = -term * radiansSquared / (2 * n * (2 * n + 1));
      sum += term;
    }

    return sum;
  }
}
