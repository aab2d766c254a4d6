using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Zoa;

/// <summary>
/// The parent's two looping choice sequences, the direction-keyed decision
/// the retired presentation subroutine made.
/// </summary>
internal static partial class ZoaAnimationChoices
{
    /// <summary>
    /// Any facing other than Right selects the left-facing sequence.
    /// </summary>
    internal static ZoaSegment Rising(HorizontalDirection facing) =>
        facing == HorizontalDirection.Right
            ? ZoaSegment.FacingRightRising
            : ZoaSegment.FacingLeftRising;

    internal static ZoaSegment Shooting(HorizontalDirection facing) =>
        facing == HorizontalDirection.Right
            ? ZoaSegment.FacingRightShooting
            : ZoaSegment.FacingLeftShooting;
}
