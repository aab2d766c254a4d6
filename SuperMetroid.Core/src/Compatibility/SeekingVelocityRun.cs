/*
 * Tracks a seeking velocity that is raised or lowered in unsigned 256ths of a pixel. The carry or
 * borrow from each step is kept as a flag and shifts the next step by one unit.
 */
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Compatibility;
internal partial struct SeekingVelocityRun
    : IStateGraphNode
{
    internal static SignedEightEight StepFor(int pixels)
    {
        return SignedEightEight.FinestStep * Ensure.AtLeastZero(pixels, nameof(pixels));
    }
    /// <summary>
    /// This is 256 whole units of 256 parts. A sum that reaches it has wrapped past the top, so the
    /// next step adds one.
    /// </summary>
    private const int VelocityUnits = 256 * (1 << 8);
    internal SeekingVelocityRun(SignedEightEight start, int position, int target)
    {
        Velocity = start;
        // Starts lengthened when the sign of Difference disagrees with whether position lies below
        // target.
        nextStepLengthened = CoordinateAxis.Difference(position, target) < 0 != position
            < target;
    }
    internal SignedEightEight Velocity { get; private set; }
    private bool nextStepLengthened;
    internal void StartFresh()
    {
        nextStepLengthened = false;
    }
    internal void Raise(SignedEightEight amount)
    {
        int sum = Velocity.UnsignedTwoHundredFiftySixthsOfPixel
            + amount.UnsignedTwoHundredFiftySixthsOfPixel + (nextStepLengthened ? 1 : 0);
        nextStepLengthened = sum >= VelocityUnits;
        Velocity = SignedEightEight.Wrapped(sum);
    }
    internal void Lower(SignedEightEight amount)
    {
        int difference = Velocity.UnsignedTwoHundredFiftySixthsOfPixel - amount
            .UnsignedTwoHundredFiftySixthsOfPixel - (nextStepLengthened ? 1 : 0);
        // A negative difference has borrowed, so the next step, whether a raise or a lower, is
        // shifted by one.
        nextStepLengthened = difference < 0;
        Velocity = SignedEightEight.Wrapped(difference);
    }
}
