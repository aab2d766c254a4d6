using System.CodeDom.Compiler;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// The sixteen-bit fraction of one pixel a carried position stores, counted in finest steps from 0 to 65535 —
/// distinct from a <see cref="SignedEightEight"/> velocity's own fraction.
/// </summary>
public readonly partial record struct PixelFraction : IStateGraphNode
{
    /// <summary>Builds a fraction, proving it lies within one pixel.</summary>
    internal PixelFraction(int finestSteps)
    {
        // 0..65535 is every fraction below one whole pixel; 65536 would be a whole pixel, which
        // belongs in the position's whole part. The default value skips this constructor but is 0,
        // so None stays in range.
        FinestSteps = Ensure.BetweenInclusive(0, 65535, finestSteps, nameof(finestSteps));
    }

    /// <summary>The fraction in finest steps.</summary>
    internal int FinestSteps { get; }

    /// <summary>No fractional part, so no whole-pixel crossing.</summary>
    public static PixelFraction None => default;

    /// <summary>Half a pixel.</summary>
    public static PixelFraction Half { get; } = new(32768);

    /// <summary>The largest fraction, one finest step below a whole pixel.</summary>
    public static PixelFraction Last { get; } = new(65535);
}
