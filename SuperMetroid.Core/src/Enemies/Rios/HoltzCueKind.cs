/*
 * Three Holtz cues; AnimationFinished is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Rios;

internal enum HoltzCueKind
{
    AnimationFinished,
    HideFlames,
    ShowFlames
}
