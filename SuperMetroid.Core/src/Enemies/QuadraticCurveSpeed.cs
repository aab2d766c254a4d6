using System;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The speed an enemy travels at on the quadratic speed curve.
/// </summary>
/// <param name="Speed">The speed, without a direction.</param>
public readonly partial record struct QuadraticCurveSpeed(SignedSixteenSixteen Speed)
{
    /// <summary>
    /// The speed travelling upward or rightward.
    /// </summary>
    internal SignedSixteenSixteen Positive => Speed;

    /// <summary>
    /// The speed travelling downward or leftward.
    /// </summary>
    internal SignedSixteenSixteen Negative => -Speed;

    /// <summary>
    /// The speed travelling toward <paramref name="direction"/>, signed.
    /// </summary>
    internal SignedSixteenSixteen Toward(VerticalDirection direction) => TowardDirection.Toward(Speed, direction);

    /// <inheritdoc cref="Toward(VerticalDirection)"/>
    internal SignedSixteenSixteen Toward(HorizontalDirection direction) => TowardDirection.Toward(Speed, direction);

    /// <summary>
    /// The speed rounded down to whole 256ths, the height a pass climbs.
    /// </summary>
    internal SignedSixteenSixteen CoarseRise => Speed.RoundedDownToTwoFiftySixths();

    /// <summary>
    /// How much steering one step a pixel turns the angle by toward <paramref name="direction"/>.
    /// </summary>
    internal AngularSpeed TurnOfAStepAPixelToward(RotationDirection direction)
    {
        // Clockwise counts as a negative angle change and counterclockwise as a positive one; enum
        // values outside these two are rejected.
        var towards = direction switch
        {
            RotationDirection.Clockwise => -Speed,
            RotationDirection.Counterclockwise => Speed,
            _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Not a rotation direction."),
        };
        // The sign is applied before rounding down, so rounding acts on the signed speed; swapping
        // the order could shift a clockwise turn by a 256th.
        return AngularSpeed.StepPerPixelOf(towards.RoundedDownToTwoFiftySixths());
    }
}
