/*
 * Tuning constants for crawler motion: probe margin and miss count, falling gravity and cap, and
 * default crawl velocity.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

internal static partial class CrawlerMotionDefinitions
{
    internal const int MissedProbesBeforeFalling = 4;

    /// <summary>
    /// Every MoveEnemy / queued probe target is current x/y plus delta plus one.
    /// </summary>
    internal const int ProbeMargin = 1;

    /// <summary>
    /// Half a pixel in 16.16 fixed point, one eighth of the 4-pixel cap below.
    /// </summary>
    internal static readonly SignedSixteenSixteen FallingGravity =
        SignedSixteenSixteen.FromPixelFraction(1, 2);
    internal static readonly SignedSixteenSixteen FallingSpeedCap =
        SignedSixteenSixteen.FromWholePixels(4);

    /// <summary>
    /// Half a pixel on both axes, in 8.8 fixed point rather than 16.16.
    /// </summary>
    internal static readonly PixelVelocity<RoomPixels> DefaultCrawlSpeed =
        new(
            SignedEightEight.FromPixelFraction(1, 2),
            SignedEightEight.FromPixelFraction(1, 2));
}
