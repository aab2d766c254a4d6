/*
 * Declares crawler surface orientations, actions, animation families and segments, plus the single
 * Multiviola segment.
 */
namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>
/// The first four values, 0 to 3, name fixed surfaces; Clockwise and CounterClockwise, 4 and 5,
/// name a turning sense.
/// </summary>
internal enum CrawlerSurfaceOrientation
{
	OnLeftWall,
	OnRightWall,
	OnCeiling,
	OnFloor,
	Clockwise,
	CounterClockwise
}

public enum CrawlerAction
{
	Settling,
	CrawlingVertically,
	Falling,
	CrawlingHorizontally
}

public enum CrawlerAnimationFamily
{
	Shared,
	Viola,
	Sciser,
	Zero
}

/// <summary>
/// Each family has four segments in left wall, right wall, ceiling, floor order, and ViolaIdle (8)
/// sits between the Zero and SpinyCrawler groups.
/// </summary>
internal enum CrawlerSegment
{
	SciserOnLeftWall,
	SciserOnRightWall,
	SciserOnCeiling,
	SciserOnFloor,
	ZeroOnLeftWall,
	ZeroOnRightWall,
	ZeroOnCeiling,
	ZeroOnFloor,
	ViolaIdle,
	SpinyCrawlerOnLeftWall,
	SpinyCrawlerOnRightWall,
	SpinyCrawlerOnCeiling,
	SpinyCrawlerOnFloor
}

internal enum MultiviolaSegment
{
	Flying
}
