/*
 * Records pending overrides for the fractional part of a camera checkpoint, one per axis, and
 * applies them once in Consume, which then clears both axes. A coarse hide replaces only the high
 * byte of the 16-bit fraction and keeps the recorded low byte, while a complete hide replaces the
 * whole fraction. A coarse hide after a complete one stays complete and merges the new high byte
 * with the earlier low byte.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A Coarse checkpoint reported stale motion until a complete report arrives. A Complete
/// checkpoint remains the total hidden motion for its own drawable coordinates; combining it
/// with an earlier Coarse checkpoint would double count the coarse component.
/// </summary>
public sealed partial class RainbowBeamCameraCheckpoint : IStateGraphNode
{
    private HiddenFraction _horizontal;
    private HiddenFraction _vertical;

    public void HideCoarseHorizontalMovement(PixelFraction fraction)
        => _horizontal = _horizontal.WithCoarse(fraction.FinestSteps);

    public void HideCoarseVerticalMovement(PixelFraction fraction)
        => _vertical = _vertical.WithCoarse(fraction.FinestSteps);

    public void HideHorizontalMovement(PixelFraction fraction)
        => _horizontal = HiddenFraction.Complete(fraction.FinestSteps);

    public void HideVerticalMovement(PixelFraction fraction)
        => _vertical = HiddenFraction.Complete(fraction.FinestSteps);

    public FixedPosition<RoomPixels> Consume(FixedPosition<RoomPixels> checkpoint)
    {
        var at = new FixedPosition<RoomPixels>(
            FixedCoordinate.Of(checkpoint.X.Whole, _horizontal.ApplyTo(checkpoint.X.Fraction)),
            FixedCoordinate.Of(checkpoint.Y.Whole, _vertical.ApplyTo(checkpoint.Y.Fraction)));
        // Resetting here means each hide applies to exactly one Consume call.
        _horizontal = default;
        _vertical = default;
        return at;
    }

    private readonly partial record struct HiddenFraction(HiddenExtent Extent, int Fraction) : IStateGraphNode
    {
        /// <summary>
        /// The fraction splits into a high byte (the coarse part, a multiple of 256) and a low byte
        /// (the fine part, remainder mod 256).
        /// </summary>
        private const int FineStepsPerCoarseStep = 256;

        public static HiddenFraction Complete(int fraction)
            => new HiddenFraction(HiddenExtent.Complete, Ensure.BetweenInclusive(0, 65535, fraction, nameof(fraction)));

        public HiddenFraction WithCoarse(int fraction)
        {
            Ensure.BetweenInclusive(0, 65535, fraction, nameof(fraction));
            if (Extent != HiddenExtent.Complete)
            {
                // From None or Coarse, a newer coarse value replaces the older one, and the low
                // byte is taken from the recorded value in ApplyTo.
                return new HiddenFraction(HiddenExtent.Coarse, Coarse(fraction));
            }

            // Example: Complete 0x1234 followed by a coarse 0x5678 gives 0x5600 + 0x34 = 0x5634,
            // still Complete.
            return new HiddenFraction(HiddenExtent.Complete, Coarse(fraction) + Fine(Fraction));
        }

        /// <summary>
        /// For example, a Coarse 0x1200 applied to a recorded 0x00AB yields 0x12AB, and Complete
        /// ignores the recorded value.
        /// </summary>
        public int ApplyTo(int recorded) => Extent switch
        {
            HiddenExtent.None => recorded,
            HiddenExtent.Coarse => Fraction + Fine(recorded),
            _ => Fraction,
        };

        private static int Coarse(int fraction)
            => fraction - Fine(fraction);

        private static int Fine(int fraction)
            => fraction % FineStepsPerCoarseStep;
    }

    private enum HiddenExtent
    {
        None,
        Coarse,
        Complete
    }
}
