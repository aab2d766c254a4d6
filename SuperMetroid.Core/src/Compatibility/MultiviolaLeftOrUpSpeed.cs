/*
 * Builds a velocity from a heading and a whole-pixel speed: each axis takes an unsigned half-wave
 * share of the speed, reversed partwise when the axis angle lies in the first half turn.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Leftward or upward the upper byte is stored complemented.
/// </summary>
internal static partial class MultiviolaLeftOrUpSpeed
{
    /// <summary>
    /// X samples the heading a quarter turn on, Y a half turn on.
    /// </summary>
    internal static FixedVector<RoomPixels> VelocityAlong(
        TrigonometryAngle heading,
        int wholePixels) =>
        new(
            AlongAxis(heading.TurnedBy(TrigonometryAngle.QuarterTurn), wholePixels),
            AlongAxis(heading.TurnedBy(TrigonometryAngle.HalfTurn), wholePixels));

    private static SignedSixteenSixteen AlongAxis(
        TrigonometryAngle axisAngle,
        int wholePixels)
    {
        SignedSixteenSixteen leftward =
            UnsignedSixteenSixteen
                .ShareOfWholePixels(
                    wholePixels,
                    Trigonometry.UnsignedHalfWave(
                        axisAngle.StepsIntoHalfTurn))
                .AsDisplacement();

        // The reversal complements the whole instead of negating it, so a whole of 1 becomes -2.
        return axisAngle.IsInSecondHalf
            ? leftward
            : PartwiseReversal.WholeComplementedFractionNegated(leftward);
    }
}
