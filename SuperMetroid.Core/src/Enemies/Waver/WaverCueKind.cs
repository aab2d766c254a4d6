/*
 * Single Waver cue; FinishSpin is 0 and the default.
 */
namespace SuperMetroid.Core.Enemies.Waver;

internal enum WaverCueKind
{
    FinishSpin
}
