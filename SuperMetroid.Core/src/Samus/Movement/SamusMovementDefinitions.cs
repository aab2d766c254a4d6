using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The scalar constants of Samus's classic movement. Each one is a
/// number the ROM writes and reads directly: a threshold the handlers
/// compare a position or a speed against, a hit-box test distance, or
/// the length of an animation. None of them is formula-derived, and a
/// clean-room reimplementation that eyeballed any of them would be
/// approximately right and wrong by some amount, so each carries its
/// value rather than a constructed expression.
///
/// These constants are module-level data of the pose catalogue, not
/// members of the records that read them: a constant concerns every
/// Samus, and giving it a second home would make the two copies an
/// invitation to drift.
/// </summary>
public static partial class SamusMovementDefinitions
{
    /// <summary>
    /// These are plain integers that the handlers compare against exactly as written, with no
    /// scaling, so changing one moves every threshold that reads it.
    /// </summary>
    public const int FirstBallBounceMinimumSpeed = 3;

    public const int StandingShotAnimationTimer = 16;

    public const int FastFallAnimationSpeed = 5;

    public const int FastFallAnimationTimer = 8;

    public const int WallJumpReachPixels = 8;

    public const int SpeedEchoDepartureSpeed = 8;

    public const int SpeedEchoVerticalApproach = 2;

    /// <summary>
    /// Fixed-point raise a platform's mover applies while Samus stands
    /// on it, each frame that the ride is still moving upward. A
    /// platform's speed belongs to the mover and is read only until the
    /// ride ends, so one pixel is the whole correction.
    /// </summary>
    public static SignedSixteenSixteen ElevatorCarry { get; } = SignedSixteenSixteen.FromWholePixels(1);

    /// <summary>
    /// This is five whole pixels in unsigned 16.16 fixed point, so the raw value is 5 × 65536 =
    /// 327680.
    /// </summary>
    public static UnsignedSixteenSixteen HardLandingSpeed { get; } = UnsignedSixteenSixteen.FromWholePixels(5);
}
