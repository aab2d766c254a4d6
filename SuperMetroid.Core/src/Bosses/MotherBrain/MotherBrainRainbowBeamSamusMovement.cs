/*
 * Moves Samus during the rainbow beam sequence by rewriting her position directly. There are three
 * kinds of movement: a push toward the wall at X 235 that also drifts vertically with the beam
 * angle, a vertical slide toward the middle of the wall, and a post-beam fall whose horizontal
 * push decays while gravity builds up. Each movement records the starting position, updates the
 * position and previous-position records, and reports whether a boundary was hit.
 * BeginFallingAfterRainbowBeam must run before StepFallingAfterRainbowBeam, because the step reads
 * and accumulates CustomVelocity.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Owns the custom Samus movement used by the object before and after rainbow beam impact.
/// </summary>
public sealed partial class MotherBrainRainbowBeamSamusMovement
{
    /// <summary>
    /// Kept between fall steps: X is the decaying horizontal push and Y is the vertical speed that
    /// gravity builds up.
    /// </summary>
    internal PixelVelocity<RoomPixels> CustomVelocity { get; set; }

    public RotationAngle RainbowBeamAngle { get; set; }

    public MotherBrainForcedSamusMovementResult MoveTowardWall(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        FixedPosition<RoomPixels> before = Capture(samus);
        bool reachedWall = MoveHorizontallyTowardWall(samus, MotherBrainRainbowBeamPushDefinitions.PushSpeed);
        // Vertical drift applies only on frames where X did not clamp to the wall, so the result
        // reports only the wall hit.
        if (!reachedWall)
            MoveVerticallyTowardCeilingOrFloor(
                samus,
                CalculateYVelocity(MotherBrainRainbowBeamPushDefinitions.PushSpeed, RainbowBeamAngle)
            );

        return CreateResult(before, reachedWall);
    }

    public static MotherBrainForcedSamusMovementResult MoveTowardMiddleOfWall(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        FixedPosition<RoomPixels> before = Capture(samus);
        // Only the middle-of-wall speed's direction depends on position: Y whole 124 or less moves
        // down, anything larger moves up.
        bool reachedBoundary = MoveVerticallyTowardCeilingOrFloor(
            samus,
            MotherBrainRainbowBeamPushDefinitions.MiddleOfWallSpeed.Toward(
                samus.Position.Y.Whole <= 124 ? VerticalDirection.Down : VerticalDirection.Up
            )
        );
        return CreateResult(before, reachedBoundary);
    }

    public void BeginFallingAfterRainbowBeam()
    {
        CustomVelocity = new PixelVelocity<RoomPixels>(
            MotherBrainRainbowBeamPushDefinitions.FallStartSpeed,
            SignedEightEight.Zero
        );
    }

    public MotherBrainForcedSamusMovementResult StepFallingAfterRainbowBeam(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        FixedPosition<RoomPixels> before = Capture(samus);
        // Adding the slowing and then capping at zero keeps X at or below zero after every step.
        CustomVelocity = CustomVelocity.WithX(
            SignedEightEight.Min(
                CustomVelocity.X + MotherBrainRainbowBeamPushDefinitions.FallingPushSlowing,
                SignedEightEight.Zero
            )
        );

        // The wall flag is discarded here; this step reports only whether a vertical boundary was
        // reached.
        MoveHorizontallyTowardWall(samus, CustomVelocity.X);
        // Gravity is added before the vertical move, so it takes effect in the same step.
        CustomVelocity += MotherBrainRainbowBeamPushDefinitions.FallGravity;
        bool reachedBoundary = MoveVerticallyTowardCeilingOrFloor(samus, CustomVelocity.Y);

        return CreateResult(before, reachedBoundary);
    }

    internal static SignedEightEight CalculateYVelocity(
        SignedEightEight speed,
        RotationAngle angle
    )
    {
        // A quarter turn is added to the beam angle before the speed is taken along it.
        return SpeedAlongAngle.Along(speed, (angle + RotationAngle.QuarterTurn).ToTrigonometryAngle());
    }

    private static bool MoveVerticallyTowardCeilingOrFloor(SamusState samus, SignedEightEight velocity)
    {
        FixedCoordinate calculatedY = MoveByPushVelocity(samus.Position.Y, velocity);

        // The fraction is handed over before clamping; if a clamp then happens, the hidden
        // movement is reset with no fraction.
        samus.PreviousPositionCorrections.RainbowPush.HideCoarseVerticalMovement(
            calculatedY.FractionOfPixel
        );

        // Y is kept within 48 to 192. For example, a calculated whole of 47 snaps to 48, 192 or
        // more snaps to 192, and 191 stays as calculated.
        bool touchesVerticalBoundary = calculatedY.Whole < 48;
        if (touchesVerticalBoundary || calculatedY.Whole >= 192)
        {
            int verticalBoundary = touchesVerticalBoundary ? 48 : 192;
            samus.Position = samus.Position.WithY(
                FixedCoordinate.FromWhole(verticalBoundary)
            );
            samus.WritePreviousYPosition(verticalBoundary);
            samus.PreviousPositionCorrections.RainbowPush.HideVerticalMovement(PixelFraction.None);
            return true;
        }

        samus.Position = samus.Position.WithY(calculatedY);
        samus.WritePreviousYPosition(calculatedY.Whole);
        return false;
    }

    private static bool MoveHorizontallyTowardWall(SamusState samus, SignedEightEight velocity)
    {
        FixedCoordinate calculatedX = MoveByPushVelocity(samus.Position.X, velocity);

        samus.PreviousPositionCorrections.RainbowPush.HideCoarseHorizontalMovement(
            calculatedX.FractionOfPixel
        );

        // Only the upper edge is bounded, so a move away from the wall is never clamped.
        if (calculatedX.Whole >= 235)
        {
            samus.Position = samus.Position.WithX(FixedCoordinate.FromWhole(235));
            samus.WritePreviousXPosition(235);
            samus.PreviousPositionCorrections.RainbowPush.HideHorizontalMovement(PixelFraction.None);
            return true;
        }

        samus.Position = samus.Position.WithX(calculatedX);
        samus.WritePreviousXPosition(calculatedX.Whole);
        return false;
    }

    private static FixedCoordinate MoveByPushVelocity(
        FixedCoordinate position,
        SignedEightEight velocity
    )
    {
        return position.MovedBy(velocity);
    }

    private static FixedPosition<RoomPixels> Capture(SamusState samus)
    {
        return samus.Position;
    }

    private static MotherBrainForcedSamusMovementResult CreateResult(
        FixedPosition<RoomPixels> before,
        bool reachedBoundary
    )
    {
        return new MotherBrainForcedSamusMovementResult(before, reachedBoundary);
    }
}
