/*
 * Two spark cues; BecomeIntangible is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Sparks;

internal enum SparkCueKind
{
    BecomeIntangible,
    BecomeTangible
}
