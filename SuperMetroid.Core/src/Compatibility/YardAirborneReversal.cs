using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The reversal Samus's screen shot's own routine gives her streaming leftward airborne.
/// </summary>
internal static partial class YardAirborneReversal
{
    /// <summary>
    /// The speed the shot gives her, both of its parts negated separately.
    /// </summary>
    internal static SignedSixteenSixteen Reversed(SignedSixteenSixteen speed) => PartwiseReversal.BothPartsNegated(speed);
}
