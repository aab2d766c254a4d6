using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Nail `$A8BA` launch is velocity-only; spawn rebound reads the sibling gate's Y sign at spawn.
/// </summary>
public static partial class KraidNailLaunch
{
    /// <summary>
    /// X is always one pixel leftward. Y takes the opposite sign to the sibling's Y. A sibling Y of
    /// -0.5 gives (-1, +1), while 0 or +2 gives (-1, -1).
    /// </summary>
    public static FixedVector<RoomPixels> FromSiblingVelocity(SignedSixteenSixteen siblingY)
    {
        var defs = KraidNailLaunchDefinitions.Leftward;
        var yVelocity = siblingY.IsNegative
            ? KraidNailLaunchDefinitions.Downward
            : KraidNailLaunchDefinitions.Upward;
        return new FixedVector<RoomPixels>(defs, yVelocity);
    }
}

/// <summary>Instruction force pair from <c>$A8BA</c>.</summary>
public static partial class KraidNailLaunchDefinitions
{
    /// <summary>Leftward Kraid nail launch X velocity.</summary>
    public static SignedSixteenSixteen Leftward { get; } = SignedSixteenSixteen.FromWholePixels(-1);

    /// <summary>Nose-down Kraid nail launch Y velocity.</summary>
    public static SignedSixteenSixteen Downward { get; } = SignedSixteenSixteen.FromWholePixels(1);

    /// <summary>Nose-up Kraid nail launch Y velocity.</summary>
    public static SignedSixteenSixteen Upward { get; } = SignedSixteenSixteen.FromWholePixels(-1);

    /// <summary>
    /// Unlike the launch pair, this is built from a whole-pixel offset with no vertical part.
    /// </summary>
    public static FixedVector<RoomPixels> Parked { get; } =
        FixedVector<RoomPixels>.FromWholePixels(new Offset16<RoomPixels>(1, 0));
}
