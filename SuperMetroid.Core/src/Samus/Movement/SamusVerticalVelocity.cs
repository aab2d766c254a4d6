using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// A vertical speed paired with the direction it travels (or none while at rest).
/// </summary>
/// <remarks>
/// The direction, not the sign of the speed, decides which way <see cref="AfterGravity"/>
/// pushes it. Magnitudes are <see cref="UnsignedSixteenSixteen"/>; a
/// <see cref="SignedSixteenSixteen"/> displacement, whose sign is the direction, can be
/// split into one.
/// </remarks>
[StateGraph]
public readonly partial record struct SamusVerticalVelocity
{
    /// <summary>
    /// Get the velocity a falling Samus holds before any speed accrues.
    /// </summary>
    public static SamusVerticalVelocity FallFromRest
    {
        get;
    } = new(UnsignedSixteenSixteen.Zero, SamusVerticalDirection.Down);

    internal SamusVerticalVelocity(UnsignedSixteenSixteen speed, SamusVerticalDirection direction)
    {
        Speed = speed;
        // The constructor rejects undefined enum values. default(SamusVerticalVelocity) bypasses
        // this check.
        Direction = direction switch
        {
            SamusVerticalDirection.None or SamusVerticalDirection.Up or SamusVerticalDirection.Down => direction,
            _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Undefined SamusVerticalDirection.")
        };
    }

    /// <summary>
    /// Get the unsigned vertical speed.
    /// </summary>
    public UnsignedSixteenSixteen Speed
    {
        get;
    }

    /// <summary>
    /// Get the direction the speed applies in.
    /// </summary>
    public SamusVerticalDirection Direction
    {
        get;
    }

    /// <summary>
    /// Get the no-speed, no-direction velocity.
    /// </summary>
    public static SamusVerticalVelocity Still
    {
        get
        {
            // Built with default, not the constructor, so the result has zero speed and the enum's
            // default direction.
            return default;
        }
    }

    /// <summary>
    /// Create an upward velocity.
    /// </summary>
    /// <param name="speed">The unsigned upward speed.</param>
    public static SamusVerticalVelocity Rising(UnsignedSixteenSixteen speed)
    {
        return new SamusVerticalVelocity(speed, SamusVerticalDirection.Up);
    }

    /// <summary>
    /// Create a downward velocity.
    /// </summary>
    /// <param name="speed">The unsigned downward speed.</param>
    public static SamusVerticalVelocity Falling(UnsignedSixteenSixteen speed)
    {
        return new SamusVerticalVelocity(speed, SamusVerticalDirection.Down);
    }

    /// <summary>
    /// Split a signed displacement into a magnitude and a direction.
    /// </summary>
    /// <param name="velocity">The signed displacement, its sign being the direction.</param>
    /// <param name="atRest">The direction to assume when the displacement is zero.</param>
    /// <returns>The magnitude of <paramref name="velocity"/> in the resulting direction.</returns>
    public static SamusVerticalVelocity FromDisplacement(SignedSixteenSixteen velocity, VerticalDirection atRest)
    {
        // A positive displacement means downward. atRest is read only when the displacement is
        // zero.
        VerticalDirection direction = velocity.IsPositive
            ? VerticalDirection.Down
            : velocity.IsNegative
                ? VerticalDirection.Up
                : atRest;

        switch (direction)
        {
            case VerticalDirection.Up:
            {
                return Rising(velocity.Magnitude());
            }
            case VerticalDirection.Down:
            {
                return Falling(velocity.Magnitude());
            }
            default:
            {
                // Reached only for a zero displacement whose atRest is neither Up nor Down, which
                // is why atRest is the argument named.
                throw new ArgumentOutOfRangeException(nameof(atRest), atRest, "Not a vertical direction.");
            }
        }
    }

    /// <summary>
    /// Get whether the velocity is moving upward.
    /// </summary>
    public bool IsRising
    {
        get
        {
            return Direction == SamusVerticalDirection.Up;
        }
    }

    /// <summary>
    /// Get whether the velocity is moving downward.
    /// </summary>
    public bool IsFalling
    {
        get
        {
            return Direction == SamusVerticalDirection.Down;
        }
    }

    /// <summary>
    /// Get whether the velocity carries no direction at all.
    /// </summary>
    public bool HasNoDirection
    {
        get
        {
            return Direction == SamusVerticalDirection.None;
        }
    }

    /// <summary>
    /// Get whether there is any vertical speed at all.
    /// </summary>
    public bool IsMoving
    {
        get
        {
            return !Speed.IsZero;
        }
    }

    /// <summary>
    /// Get whether a rising velocity has gone past its apex.
    /// </summary>
    public bool HasPassedApex
    {
        get
        {
            return IsRising && SamusSpeedMagnitude.HasPassedZero(Speed.Whole);
        }
    }

    /// <summary>
    /// Get this velocity as a signed displacement, its sign carrying the direction.
    /// </summary>
    public SignedSixteenSixteen Displacement
    {
        get
        {
            switch (Direction)
            {
                // None shares the upward branch, so a direction-less velocity with nonzero speed
                // yields a negative displacement. With zero speed the result is zero either way.
                case SamusVerticalDirection.None:
                case SamusVerticalDirection.Up:
                {
                    return -Speed.AsDisplacement();
                }
                case SamusVerticalDirection.Down:
                {
                    return Speed.AsDisplacement();
                }
                default:
                {
                    throw new InvalidOperationException($"Undefined {nameof(SamusVerticalDirection)} {Direction}.");
                }
            }
        }
    }

    /// <summary>
    /// Get a velocity with the same direction and a different speed.
    /// </summary>
    /// <param name="speed">The new unsigned speed.</param>
    public SamusVerticalVelocity WithSpeed(UnsignedSixteenSixteen speed)
    {
        // Keeps the current direction, including None, and passes it through the constructor check
        // again.
        return new SamusVerticalVelocity(speed, Direction);
    }

    /// <summary>
    /// Get this velocity with its direction kept but its speed cleared to zero.
    /// </summary>
    public SamusVerticalVelocity Stopped()
    {
        return WithSpeed(UnsignedSixteenSixteen.Zero);
    }

    /// <summary>
    /// Get a downward velocity carrying this speed.
    /// </summary>
    public SamusVerticalVelocity TurnedDownward()
    {
        // The magnitude carries over unchanged; it is not reset to zero.
        return Falling(Speed);
    }

    /// <summary>
    /// Apply one frame of gravity.
    /// </summary>
    /// <param name="acceleration">The per-frame gravity.</param>
    /// <param name="terminalWholePixels">The whole-pixel speed a fall stops accelerating at.</param>
    public SamusVerticalVelocity AfterGravity(UnsignedSixteenSixteen acceleration, int terminalWholePixels)
    {
        // Rising and direction-less velocities both lose speed; only a falling one gains it.
        // Example: rising at 6 in air becomes 6 − 7/64 = 5 57/64 after one frame.
        if (!IsFalling)
        {
            return WithSpeed(Speed - acceleration);
        }

        // An equality test on the whole part. Once it reaches terminalWholePixels the velocity is
        // frozen, fraction included. A fall that starts with a larger whole part keeps
        // accelerating.
        return Speed.Whole == terminalWholePixels ? this : WithSpeed(Speed + acceleration);
    }
}
