/*
 * Four spark segments; Active is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Sparks;

internal enum SparkSegment
{
    Active,
    Emitter,
    FlickerOn,
    FlickerOut
}
