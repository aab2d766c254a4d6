using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Turning a 16.16 displacement to the other way without carrying anything
/// between its two parts: each part is written back by itself, and neither
/// form is an arithmetic negation of the whole value.
/// </summary>
internal static partial class PartwiseReversal
{
    /// <summary>
    /// Negates each part <i>by itself</i>: a zero fraction stays zero, and
    /// no borrow passes from the fraction into the whole.
    /// </summary>
    internal static SignedSixteenSixteen BothPartsNegated(SignedSixteenSixteen speed) =>
        SignedSixteenSixteen.FromParts(
            (short)(-speed.WholePixels),
            (ushort)(-speed.Fraction));

    /// <summary>
    /// The whole is one's-complemented rather than negated, and the fraction
    /// alone is negated. `FE00` flips to `0100`, not to `0200`.
    /// </summary>
    internal static SignedSixteenSixteen WholeComplementedFractionNegated(
        SignedSixteenSixteen speed) =>
        SignedSixteenSixteen.FromParts(
            ~speed.WholePixels,
            (ushort)(-speed.Fraction));
}
