using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The downward step of a falling Ninja from its own pace, never the diving animation's:
/// the speed's unsigned whole pixels and its fraction, widened to a 16.16 step.
/// </summary>
public static partial class NinjaPirateDiveFallStep
{
    /// <summary>
    /// The whole is read unsigned, so no sign from the speed carries into the step.
    /// </summary>
    public static SignedSixteenSixteen Of(SignedEightEight speed) =>
        SignedSixteenSixteen.FromParts(speed.UnsignedWholePixels, speed.FractionSubpixels);
}
