/*
 * One RandomSampleField for fragment speed, created once and shared by every read.
 */
namespace SuperMetroid.Core.Compatibility;


internal static partial class RidleyRandomRolls
{
    internal static RandomSampleField FragmentSpeedSixteenths { get; } = new(4, 2);
}
