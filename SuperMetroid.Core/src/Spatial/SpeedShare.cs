using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// How much of the whole a share makes up, counted in two hundred and
/// fifty-sixths.
/// </summary>
public readonly partial record struct SpeedShare
{
  private const int WholeParts = 256;
  public static SpeedShare Whole { get; } = new(WholeParts);
  public int TwoHundredFiftySixths { get; }

  private SpeedShare(int twoHundredFiftySixths) => TwoHundredFiftySixths = twoHundredFiftySixths;

  // A share is always a whole number of these, never a remainder - so a
  // denominator divides two hundred and fifty-six, and 256 / denominator is
  // measured out for it at the moment it is asked.
  public static SpeedShare Of(int numerator, int denominator)
  {
    // The denominator must be 1 to 256; no share is finer than one 256th.
    var whole = Ensure.BetweenInclusive(1, WholeParts, denominator);

    // Rejects 3, for example, because 256 / 3 is not whole.
    if (WholeParts % whole != 0)
    {
      throw new ArgumentOutOfRangeException(nameof(denominator), denominator, "A share's denominator divides 256.");
    }

    var part = WholeParts / whole;

    // The numerator must be 1 to denominator. For example, Of(3, 4) is 3 * 64 = 192 and Of(1, 1)
    // is Whole.
    return new SpeedShare(Ensure.BetweenInclusive(1, whole, numerator) * part);
  }
}
