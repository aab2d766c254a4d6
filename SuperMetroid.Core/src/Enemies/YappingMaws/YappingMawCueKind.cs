/*
 * Single yapping maw cue; PlayBiteSound is 0 and the default.
 */
namespace SuperMetroid.Core.Enemies.YappingMaws;

internal enum YappingMawCueKind
{
    PlayBiteSound
}
