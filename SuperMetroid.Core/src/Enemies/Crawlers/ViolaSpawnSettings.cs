/*
 * Supplies crawler start settings for a viola: its one block side serves as both the starting
 * surface and the held block side, and the optional crawl speed passes through unchanged.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>
/// Viola factory-settings overlay of the crawler start-settings family.
/// </summary>
internal sealed partial record ViolaSpawnSettings(
    CrawlerSurfaceOrientation BlockSide,
    SignedEightEight? CrawlSpeed)
    : CrawlerStartSettings
{
    internal override CrawlerSurfaceOrientation StartingSurface =>
        this.BlockSide;

    internal override CrawlerSurfaceOrientation HeldBlockSide =>
        this.BlockSide;

    internal override SignedEightEight? StartingCrawlSpeed =>
        this.CrawlSpeed;
}
