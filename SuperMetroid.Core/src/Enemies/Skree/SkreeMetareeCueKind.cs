/*
 * Two Skree and Metaree cues; ProcessOffScreen is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Skree;

internal enum SkreeMetareeCueKind
{
    ProcessOffScreen,
    SetAttackReady
}
