using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Records each first air-movement step's byte and fraction-leftover distances, and turns
/// them, with the room's camera movement, into what a projectile launching that same
/// frame carries with it.
/// </summary>
public sealed partial class ProjectileLaunchInheritance : IStateGraphNode
{
    /// <summary>
    /// The slots are ordered left, right, up, down. Each slot's fraction byte is read from the slot
    /// before it, so this order must not change.
    /// </summary>
    [StateGraph]
    internal readonly SignedSixteenSixteen[] distances = new SignedSixteenSixteen[4];

    [StateGraph]
    public SignedSixteenSixteen CameraVerticalSpeed { internal get; set; }

    private const int FractionSteps = 65536;
    private const int VelocityFractionSteps = 256;
    private const int VelocityWholeCycle = 256;
    private const int FirstNegativeVelocityWhole = 128;
    private const int RisingShareDivisor = 4;

    private static readonly SignedEightEight QuarterVelocityRange = SignedEightEight.FromPixels(64);

    public void Record(HorizontalDirection direction, SignedSixteenSixteen distance) =>
        distances[Place(direction)] = distance;

    public void Record(VerticalDirection direction, SignedSixteenSixteen distance) =>
        distances[Place(direction)] = distance;

    internal SignedSixteenSixteen Distance(VerticalDirection direction) => distances[Place(direction)];

    /// <summary>Clears both movements at the start of this update's player fragment.</summary>
    public void ClearMovement() => Array.Clear(distances);

    /// <summary>The byte distance re-expanded the way consumers that zeroed the fraction left read it.</summary>
    public SignedEightEight InheritedVelocity(HorizontalDirection direction) =>
        InheritedVelocity(Place(direction));

    public SignedEightEight InheritedVelocity(VerticalDirection direction) =>
        InheritedVelocity(Place(direction));

    /// <summary>
    /// 0 while no vertical step was recorded; otherwise a quarter of the previous upward
    /// velocity, less 64 pixels when that velocity was not negative.
    /// </summary>
    public SignedEightEight RisingLaunchVelocity()
    {
        // This tests only the wrapped whole part. A recorded step with no whole pixels, or with a
        // multiple of 256, also returns zero here.
        if (WholePixelsInCycle(Distance(VerticalDirection.Up)) == 0)
        {
            return SignedEightEight.Zero;
        }

        var previousUpward = InheritedVelocity(VerticalDirection.Up);
        var quarter = previousUpward.DividedRoundingDown(RisingShareDivisor);
        return previousUpward.IsNegative
            ? quarter
            : quarter - QuarterVelocityRange;
    }

    private SignedEightEight InheritedVelocity(int place)
    {
        var bytes = WholePixelsInCycle(distances[place]);
        // The left slot has no slot before it, so it borrows its fraction byte from the camera's
        // vertical speed.
        var position = place == 0
            ? CameraVerticalSpeed
            : distances[place - 1];
        // Keeps the top 8 of the 16 fraction bits. For example, a fraction of 0x8000 gives 128.
        var fractionBits = position.Fraction / VelocityFractionSteps;
        return SignedEightEight.FromParts(bytes, fractionBits);
    }

    private static int WholePixelsInCycle(SignedSixteenSixteen distance)
    {
        // Wraps the whole pixels into a signed byte. For example, 200 becomes -56, -3 stays -3,
        // and 256 becomes 0.
        var wrapped = (distance.WholePixels % VelocityWholeCycle + VelocityWholeCycle) % VelocityWholeCycle;
        return wrapped < FirstNegativeVelocityWhole
            ? wrapped
            : wrapped - VelocityWholeCycle;
    }

    private static int Place(HorizontalDirection direction) => direction switch
    {
        HorizontalDirection.Left => 0,
        HorizontalDirection.Right => 1,
        _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Undefined horizontal direction."),
    };

    private static int Place(VerticalDirection direction) => direction switch
    {
        VerticalDirection.Up => 2,
        VerticalDirection.Down => 3,
        _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Undefined vertical direction."),
    };
}
