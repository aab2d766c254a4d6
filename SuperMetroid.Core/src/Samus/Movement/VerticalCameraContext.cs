/*
 * Immutable pairing of Samus's vertical direction with a falling and a rising camera offset. The
 * constructor passes both offsets through Ensure.AtLeastZero, but the YDirection init accessor
 * sets the direction without a check.
 */
namespace SuperMetroid.Core.Samus.Movement;

public readonly partial record struct VerticalCameraContext
{
    private readonly SamusVerticalDirection verticalDirection;
    private readonly int fallingCameraOffset;
    private readonly int risingCameraOffset;

    public VerticalCameraContext(
        SamusVerticalDirection YDirection,
        int FallingCameraOffset,
        int RisingCameraOffset)
    {
        verticalDirection = YDirection;
        // Offsets can be set only here, since they have no init accessor. A with expression can
        // replace YDirection but carries the checked offsets over.
        fallingCameraOffset = Ensure.AtLeastZero(
            FallingCameraOffset,
            nameof(FallingCameraOffset));
        risingCameraOffset = Ensure.AtLeastZero(
            RisingCameraOffset,
            nameof(RisingCameraOffset));
    }

    public SamusVerticalDirection YDirection
    {
        get => verticalDirection;
        init => verticalDirection = value;
    }

    public int FallingCameraOffset => fallingCameraOffset;
    public int RisingCameraOffset => risingCameraOffset;

    public void Deconstruct(
        out SamusVerticalDirection YDirection,
        out int FallingCameraOffset,
        out int RisingCameraOffset)
    {
        YDirection = this.YDirection;
        FallingCameraOffset = this.FallingCameraOffset;
        RisingCameraOffset = this.RisingCameraOffset;
    }
}
