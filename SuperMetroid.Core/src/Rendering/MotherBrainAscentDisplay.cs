using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// The ascent's three screen bands, named so that the frames describing it do
/// not repeat the same two boundaries.
/// </summary>
internal static partial class MotherBrainAscentDisplay
{
	internal static ImmutableArray<ShownBand> Bands { get; } = new[]
	{
		new ShownBand(
			new ScreenLineBand(32, MotherBrainAscentDisplayDefinitions.UpperBandEnd),
			ScreenLayers.Foreground | ScreenLayers.Background | ScreenLayers.Sprites),
		new ShownBand(
			new ScreenLineBand(MotherBrainAscentDisplayDefinitions.UpperBandEnd, MotherBrainAscentDisplayDefinitions.FloorBandStart),
			ScreenLayers.Foreground | ScreenLayers.Background | ScreenLayers.Sprites | ScreenLayers.BossBody),
		new ShownBand(
			new ScreenLineBand(MotherBrainAscentDisplayDefinitions.FloorBandStart, ScreenGeometry.ScreenHeightPixels),
			ScreenLayers.Foreground | ScreenLayers.Background)
	}.ToImmutableArray();
}
