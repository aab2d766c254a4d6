/*
 * Fixed hop settings: one horizontal speed, two climbs each built from a whole-pixel amount and a
 * curve place in marks, and a fastest return place of 64 marks.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Hoppers;

internal static partial class HopperHopDefinitions
{
    internal const int HorizontalSpeed = 3;

    internal static QuadraticCurveClimb SmallHop { get; } = new(SignedSixteenSixteen.FromWholePixels(16), QuadraticSpeedCurvePlace.FromMarks(3));
    internal static QuadraticCurveClimb BigHop { get; } = new(SignedSixteenSixteen.FromWholePixels(48), QuadraticSpeedCurvePlace.FromMarks(4));

    internal static QuadraticSpeedCurvePlace FastestReturnPlace { get; } = QuadraticSpeedCurvePlace.FromMarks(64);
}
