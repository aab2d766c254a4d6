/*
 * Fixed-point helpers for enemy movement: symmetric speed clamping, a distance-based homing pull,
 * aiming an angle at an offset, and circle positions and velocities at an angle. All circle sine,
 * cosine and negative-sine values come from CircleSine, with cosine and negative sine obtained by
 * turning the angle a quarter or half turn first. CircleOffset pairs cosine across with negative
 * sine down.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal static partial class EnemyMath
{
    private const int HomingPullShare = 1024;

    /// <summary>
    /// Clamps into the range from -fastest to fastest: with fastest 2, a velocity of 3 gives 2 and
    /// -5 gives -2.
    /// </summary>
    internal static SignedSixteenSixteen LimitedEitherWay(
        SignedSixteenSixteen velocity,
        SignedSixteenSixteen fastest) =>
        velocity >= fastest ? fastest : velocity < -fastest ? -fastest : velocity;

    internal static SignedSixteenSixteen HomingPull(int distance) =>
        SignedSixteenSixteen.FromWholePixels(distance).DividedInTwoFiftySixths(HomingPullShare);

    /// <summary>
    /// The smaller magnitude is always passed first, so the slope is at most 1. Example: delta (10,
    /// 3), which points down the room, turns clockwise from zero by TurnSteps(3, 10).
    /// </summary>
    internal static TrigonometryAngle CalculateAimAngle(Offset16<RoomPixels> delta)
    {
        var across = Math.Abs(delta.X);
        var down = Math.Abs(delta.Y);
        var xNegative = delta.X < 0;
        var yNegative = delta.Y < 0;
        var sameQuadrant = xNegative == yNegative;
        // Mostly horizontal offsets are measured from the horizontal axis: rightward starts at
        // zero, leftward at a half turn. For example (-10, 3) starts at a half turn and turns
        // counter-clockwise by TurnSteps(3, 10).
        if (down < across)
        {
            var sliceTurns = AimAngleSlope.TurnSteps(down, across);
            var quadrant = xNegative
                ? TrigonometryAngle.HalfTurn
                : TrigonometryAngle.Zero;
            return quadrant.TurnedBySteps(
                sliceTurns,
                sameQuadrant
                    ? RotationDirection.Clockwise
                    : RotationDirection.CounterClockwise);
        }

        // Otherwise, including equal magnitudes and (0, 0), the angle is measured from the
        // vertical axis. For example (0, -5) has opposite signs by the sign test, so it starts at
        // a quarter turn and turns clockwise by TurnSteps(0, 5).
        var slopeTurns = AimAngleSlope.TurnSteps(across, down);
        var quadrantOrHalfTurn = yNegative
            ? TrigonometryAngle.QuarterTurn
            : TrigonometryAngle.Zero - TrigonometryAngle.QuarterTurn;
        return quadrantOrHalfTurn.TurnedBySteps(
            slopeTurns,
            sameQuadrant
                ? RotationDirection.CounterClockwise
                : RotationDirection.Clockwise);
    }

    internal static int CircleSinePixels(TrigonometryAngle angle, int radius) =>
        CircleSine(angle, radius).WholePixels;

    internal static int CircleCosinePixels(TrigonometryAngle angle, int radius) =>
        CircleSinePixels(angle.TurnedBy(TrigonometryAngle.QuarterTurn), radius);

    internal static int CircleNegativeSinePixels(TrigonometryAngle angle, int radius) =>
        CircleSinePixels(angle.TurnedBy(TrigonometryAngle.HalfTurn), radius);

    /// <summary>
    /// The down component is the negated sine, so an angle whose sine is positive gives an offset
    /// pointing up the room.
    /// </summary>
    internal static Offset16<RoomPixels> CircleOffset(TrigonometryAngle angle, int radius) =>
        Offset16<RoomPixels>.Of(
            CircleCosinePixels(angle, radius),
            CircleNegativeSinePixels(angle, radius));

    /// <summary>
    /// The coarse half-wave gives the magnitude at the radius in use. An angle in the second half
    /// of the turn gets the reversed result, giving the negative half of the wave.
    /// </summary>
    internal static SignedSixteenSixteen CircleSine(TrigonometryAngle angle, int radius)
    {
        var coarse = UnitComponent.CoarseHalfWaveOf(angle)
            .ExactReachOf(ShortCircleProduct.RadiusInUse(radius));
        return angle.IsInSecondHalf ? ShortCircleProduct.Reversed(coarse) : coarse;
    }

    internal static SignedSixteenSixteen CircleCosine(TrigonometryAngle angle, int radius) =>
        CircleSine(angle.TurnedBy(TrigonometryAngle.QuarterTurn), radius);

    internal static SignedSixteenSixteen CircleNegativeSine(TrigonometryAngle angle, int radius) =>
        CircleSine(angle.TurnedBy(TrigonometryAngle.HalfTurn), radius);

    /// <summary>
    /// Across and down components come from the fine unit components, each scaled to the given
    /// speed.
    /// </summary>
    internal static FixedVector<RoomPixels> VelocityAlong(TrigonometryAngle angle, int wholePixels) =>
        new(
            FineUnitComponent.AcrossOf(angle).SpeedAt(wholePixels),
            FineUnitComponent.DownOf(angle).SpeedAt(wholePixels));

    internal static SignedEightEight SineVelocity(TrigonometryAngle angle, int wholePixels)
    {
        // A speed of zero is allowed; only a negative one is rejected.
        if (wholePixels < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(wholePixels), wholePixels, "A sine velocity's speed is none or more.");
        }
        return SpeedAlongAngle.Along(SignedEightEight.FromPixels(wholePixels), angle);
    }

    /// <summary>
    /// Takes a speed already in eight-eight form and does no range check.
    /// </summary>
    internal static SignedEightEight SineSpeed(SignedEightEight speed, TrigonometryAngle angle) =>
        SpeedAlongAngle.Along(speed, angle);
}
