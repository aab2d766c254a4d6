using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Beetom;

/// <summary>
/// The class's quadratic jump legs: each pairs a distance with a first speed mark.
/// </summary>
internal static partial class BeetomLeapDefinitions
{

  /// <summary>
  /// A 48-pixel leg with a first mark of 4, the same as ShortHopMarks.
  /// </summary>
  internal static QuadraticCurveClimb ShortLeap { get; } = new(
    SignedSixteenSixteen.FromWholePixels(48),
    QuadraticSpeedCurvePlace.FromMarks(4));

  /// <summary>
  /// A 64-pixel leg with a first mark of 5, the same as LongHopMarks.
  /// </summary>
  internal static QuadraticCurveClimb LongLeap { get; } = new(
    SignedSixteenSixteen.FromWholePixels(64),
    QuadraticSpeedCurvePlace.FromMarks(5));

  /// <summary>The surface lunge: 48 pixels.</summary>
  internal static QuadraticCurveClimb Lunge { get; } = new(
    SignedSixteenSixteen.FromWholePixels(48),
    QuadraticSpeedCurvePlace.FromMarks(5));
}
