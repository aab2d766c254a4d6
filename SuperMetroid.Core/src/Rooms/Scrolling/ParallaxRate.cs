namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// How far a secondary layer trails the screen, as a fraction, exact in 256ths.
/// </summary>
/// <remarks>
/// A parallax layer need not keep pace with the camera — moving slower, it reads
/// as farther away while it slides.  A strip at three quarters of the camera's rate
/// sits at <c>CameraX * 192 / 256</c> truncated (192/256 = 3/4).
///
/// <para>The fraction is held as a count of 256ths on purpose: 0.75 is 192/256
/// exactly, so nothing is approximated.  A fraction that is not a whole number of
/// 256ths (1/3 is not) is refused by <see cref="Of"/> rather than rounded.</para>
///
/// <para><see cref="Trail"/> applies this fraction to a foreground position.</para>
/// </remarks>
public sealed partial record ParallaxRate : IStateGraphNode
{
    private const int Whole = 256;

    private readonly int _twoHundredFiftySixths;

    /// <summary>Prevents a value not published as whole 256ths.</summary>
    private ParallaxRate(int twoHundredFiftySixths)
    {
        _twoHundredFiftySixths = twoHundredFiftySixths;
    }

    /// <summary><c>ParallaxRate.Of(3, 4)</c> is the strip that follows the stage at three quarters.</summary>
    /// <exception cref="ArgumentOutOfRangeException">The fraction has no whole-number representation in 256ths.</exception>
    public static ParallaxRate Of(int numerator, int denominator)
    {
        // Checked so an oversized numerator throws instead of wrapping before the divisibility
        // test.
        var scaled = checked(numerator * Whole);
        // Rejecting a zero denominator here keeps the modulo below from dividing by zero.
        Ensure.BetweenInclusive(1, Whole, denominator);

        // 3/4 gives 768 % 4 = 0 and keeps 192; 1/3 leaves 256 % 3 = 1.
        if (scaled % denominator != 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(denominator),
                denominator,
                $"A parallax rate of {numerator}/{denominator} is not a whole number of 256ths."
            );
        }

        // Only 1..255 is accepted, so a rate of zero or of full camera speed is refused.
        return new ParallaxRate(Ensure.BetweenInclusive(1, Whole - 1, scaled / denominator));
    }

    /// <summary>The secondary layer's own position when the foreground is at <paramref name="foregroundPosition"/>.</summary>
    internal int Trail(int foregroundPosition)
    {
        // A negative position throws in this checked cast; 1000 at 192 gives 192000 / 256 = 750.
        return checked((int)(((uint)foregroundPosition * (uint)_twoHundredFiftySixths) / Whole));
    }

    /// <summary>The rate reduced to its lowest terms.</summary>
    public override string ToString()
    {
        var numerator = _twoHundredFiftySixths;
        var denominator = Whole;

        // This ends because the count is never zero; 192/256 halves six times to 3/4.
        while (numerator % 2 == 0)
        {
            numerator /= 2;
            denominator /= 2;
        }

        return $"{numerator}/{denominator}";
    }
}
