using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>Typed configuration record available to the room enemy-list reader and construction.</summary>
internal sealed partial record CrawlerSpawnSettings(
	CrawlerSurfaceOrientation Orientation,
	CrawlerSurfaceOrientation BlockSide,
	SignedEightEight? CrawlSpeed) : CrawlerStartSettings
{
	/// <summary>The surface the crawler starts on.</summary>
	internal override CrawlerSurfaceOrientation StartingSurface => Orientation;

	/// <summary>The side of the held block.</summary>
	internal override CrawlerSurfaceOrientation HeldBlockSide => BlockSide;

	/// <summary>The authored crawl speed, if any.</summary>
	internal override SignedEightEight? StartingCrawlSpeed => CrawlSpeed;
}
