using System.Collections.Immutable;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

// Torizo walk-left acceleration: the step, given in 256ths of a pixel, as a velocity.
public static partial class TorizoWalkLeftVelocity
{
    /// <summary>
    /// A step of 256 is one whole pixel; 128 is half a pixel.
    /// </summary>
    public static SignedEightEight Of(int stepPixels) =>
        SignedEightEight.FromTwoHundredFiftySixthsOfPixel(stepPixels);
}
