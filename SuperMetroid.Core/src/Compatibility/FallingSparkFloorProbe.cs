/*
 * Turns a fall speed into a floor creep that grows in steps of FinestStep, one step per whole
 * pixel of fall.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

[StateGraph]
public sealed partial class FallingSparkFloorProbe
{
    private readonly SignedEightEight _creepPerWholePixel = SignedEightEight.FinestStep;

    public SignedEightEight CreepFor(SignedSixteenSixteen fallSpeed)
    {
        // The fraction of the fall speed is ignored, and a negative whole part is rejected before
        // the multiplication.
        return SignedEightEight.FromTwoHundredFiftySixthsOfPixel(Ensure.AtLeastZero(fallSpeed.WholePixels, "fallSpeed.WholePixels") * _creepPerWholePixel.InTwoHundredFiftySixthsOfPixel);
    }
}
