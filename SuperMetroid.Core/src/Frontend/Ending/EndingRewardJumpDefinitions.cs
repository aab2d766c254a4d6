/*
 * Fixed numbers for the post-credits reward jump: a fall start height, a constant gravity step, a
 * negative launch speed, a landing row and head offsets for helmeted and helmetless heads, readied
 * and launched.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

internal static partial class EndingRewardJumpDefinitions
{
    public const int FallStartY = -80;

    public static SignedSixteenSixteen Gravity { get; } = SignedSixteenSixteen.FromPixelFraction(7, 32);

    public static SignedSixteenSixteen LaunchVelocity { get; } = SignedSixteenSixteen.FromWholePixels(-16);

    /// <summary>
    /// Read from the suitless start position on each access, so the landing row follows it.
    /// </summary>
    public static int LandingY => EndingRewardStartDefinitions.Suitless.Position.Y;

    public static Offset16<ScreenPixels> HelmetedHeadReadied => new(118, 120);
    public static Offset16<ScreenPixels> HelmetlessHeadReadied => new(120, 120);
    public static Offset16<ScreenPixels> HelmetedHeadLaunched => new(120, 114);
    public static Offset16<ScreenPixels> HelmetlessHeadLaunched => new(121, 116);
}
