/*
 * Eight segments, four per enemy; MetareeDiving is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Skree;

internal enum SkreeMetareeSegment
{
    MetareeDiving,
    MetareeDivingSpin,
    MetareeIdling,
    MetareePreparingAttack,
    SkreeDiving,
    SkreeDivingSpin,
    SkreeIdling,
    SkreePreparingAttack
}
