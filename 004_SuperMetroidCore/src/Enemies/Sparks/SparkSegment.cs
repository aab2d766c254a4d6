namespace SuperMetroid.Core.Enemies.Sparks;

internal enum SparkSegment
{
    Active,
    Emitter,
    Falling,
    FlickerOn,
    FlickerOut,
    HitFloor
}
