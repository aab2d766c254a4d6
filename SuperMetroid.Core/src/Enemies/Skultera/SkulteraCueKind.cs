/*
 * Single Skultera cue; FinishTurn is 0 and the default.
 */
namespace SuperMetroid.Core.Enemies.Skultera;

internal enum SkulteraCueKind
{
    FinishTurn
}
