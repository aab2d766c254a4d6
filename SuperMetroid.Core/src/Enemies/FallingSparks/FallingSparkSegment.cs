/*
 * Names the two falling spark segments, Falling (0) and HitFloor (1).
 */
namespace SuperMetroid.Core.Enemies.FallingSparks;

internal enum FallingSparkSegment
{
	Falling,
	HitFloor
}
