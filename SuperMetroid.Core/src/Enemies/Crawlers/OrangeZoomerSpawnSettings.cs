using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>
/// Orange zoomer overlay of the crawler spawn-settings derivative family.
/// </summary>
internal sealed partial record OrangeZoomerSpawnSettings(
    CrawlerSurfaceOrientation Orientation,
    CrawlerSurfaceOrientation BlockSide,
    SignedEightEight CrawlSpeed)
    : EnemySpawnSettings
{
}
