/*
 * Holds the fixed values and random chances that Owtch movement reads: a maximum burial depth of
 * 16, a burrow speed of 1, a chance that sets which way it surfaces, and a sink chance drawn from
 * a 256-value roll.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Enemies.Owtch;
/// <summary>Owtch constants and serialized declarations.</summary>
internal static partial class OwtchMovementDefinitions
{
    internal const int MaximumBurialDepth = 16;
    internal const int BurrowSpeed = 1;
    internal static readonly RandomChance SurfacesMovingRight = RandomChance.Highest(1, RandomSampleField.SecondOf(2));
    internal static readonly RandomSampleField SinkRoll = RandomSampleField.OneOf(256);
    internal static readonly RandomChance Sinks = RandomChance.Lowest(6, SinkRoll);
}
