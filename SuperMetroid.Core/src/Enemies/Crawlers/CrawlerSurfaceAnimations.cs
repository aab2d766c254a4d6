using System.Collections.Immutable;
using System.IO;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>Picks a crawler family's animation segment for the surface it is on.</summary>
internal static partial class CrawlerSurfaceAnimations
{
	/// <summary>The family's segment for one surface orientation.</summary>
	internal static CrawlerSegment AnimationFor(CrawlerAnimationFamily family, CrawlerSurfaceOrientation orientation) =>
		ForOrientation(Family(family), orientation);

	/// <summary>The animation definition of one family.</summary>
	static CrawlerAnimationDefinition Family(CrawlerAnimationFamily family) =>
		CrawlerAnimationDefinitions.Families[family];

	/// <summary>The definition's segment for one orientation.</summary>
	static CrawlerSegment ForOrientation(CrawlerAnimationDefinition definition, CrawlerSurfaceOrientation orientation) =>
		orientation switch
		{
			CrawlerSurfaceOrientation.OnLeftWall => definition.OnLeftWall,
			CrawlerSurfaceOrientation.OnRightWall => definition.OnRightWall,
			CrawlerSurfaceOrientation.OnCeiling => definition.OnCeiling,
			CrawlerSurfaceOrientation.OnFloor => definition.OnFloor,
			_ => throw new InvalidDataException($"Crawler surface orientation {orientation} is not one of the four surfaces.")
		};
}
