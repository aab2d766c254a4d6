/*
 * Three Shaktool cues; Lower is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Shaktool;

internal enum ShaktoolCueKind
{
    Lower,
    Raise,
    ResumeMotion
}
