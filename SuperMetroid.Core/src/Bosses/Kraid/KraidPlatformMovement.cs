using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Fixed values for how Kraid moves the platform Samus stands on.
/// </summary>
internal static partial class KraidPlatformMovement
{
    public const int MinimumCarryWholePixels = -16;

    /// <summary>
    /// A property rather than a const, because a struct value cannot be a C# constant; computed
    /// once.
    /// </summary>
    public static SignedSixteenSixteen FiringDisplacement { get; } =
        SignedSixteenSixteen.FromPixelFraction(-7, 2);
}
