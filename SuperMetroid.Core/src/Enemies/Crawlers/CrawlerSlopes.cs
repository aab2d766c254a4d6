using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>Slope handling for the physical crawler-enemy family.</summary>
public static partial class CrawlerSlopes
{
	/// <summary>Scales a crawl velocity by the slope shape's crawler tangent share.</summary>
	public static SignedSixteenSixteen Scale(SignedEightEight velocity, SlopeShape shape) =>
		velocity.ScaledBy(Ensure.NotNull(shape, nameof(shape)).CrawlerTangentShare);
}
