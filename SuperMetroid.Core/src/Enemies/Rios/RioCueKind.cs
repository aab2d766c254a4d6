/*
 * Single Rio cue; AnimationFinished is 0 and the default.
 */
namespace SuperMetroid.Core.Enemies.Rios;

internal enum RioCueKind
{
    AnimationFinished
}
