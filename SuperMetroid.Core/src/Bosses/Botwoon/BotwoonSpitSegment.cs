/*
 * A single-member set naming the Botwoon spit's flight segment.
 */
namespace SuperMetroid.Core.Bosses.Botwoon;

internal enum BotwoonSpitSegment
{
    Flight
}
