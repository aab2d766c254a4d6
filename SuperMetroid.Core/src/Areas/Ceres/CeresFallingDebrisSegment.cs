/*
 * Falling debris looks and segments, each with matching light and dark values.
 */
namespace SuperMetroid.Core.Areas.Ceres;

enum CeresFallingDebrisLook
{
	Light,
	Dark,
}

enum CeresFallingDebrisSegment
{
	Light,
	Dark,
}
