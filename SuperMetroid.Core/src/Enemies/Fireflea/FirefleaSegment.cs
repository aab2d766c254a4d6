/*
 * Lists seven wingbeat segments, from brightest (0) down to dimmest (6).
 */
namespace SuperMetroid.Core.Enemies.Fireflea;

internal enum FirefleaSegment
{
	BrightestWingbeat,
	BrighterWingbeat,
	BrightWingbeat,
	MidWingbeat,
	DimWingbeat,
	DimmerWingbeat,
	DimmestWingbeat
}
