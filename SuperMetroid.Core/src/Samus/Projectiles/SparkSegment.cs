/*
 * Two members naming slow and fast spark segments.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

internal enum SparkSegment
{
    SlowSparks,
    FastSparks
}
