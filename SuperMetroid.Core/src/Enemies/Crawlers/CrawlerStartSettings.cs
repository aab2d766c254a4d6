using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>Base type for all settings that specialize the physical crawler family.</summary>
internal abstract partial record CrawlerStartSettings : EnemySpawnSettings
{
	/// <summary>Surface the crawler starts on.</summary>
	internal abstract CrawlerSurfaceOrientation StartingSurface { get; }

	/// <summary>Side of the occupied block through which a held instance enters.</summary>
	internal abstract CrawlerSurfaceOrientation HeldBlockSide { get; }

	/// <summary>Explicit initial crawl speed, if any.</summary>
	internal abstract SignedEightEight? StartingCrawlSpeed { get; }
}
