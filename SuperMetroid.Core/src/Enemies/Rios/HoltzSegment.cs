/*
 * Eight Holtz segments; Ascending is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Rios;

internal enum HoltzSegment
{
    Ascending,
    AscentOpening,
    Cooldown,
    Descending,
    Flames,
    Idle,
    IdleWingbeat,
    PrepareToSwoop
}
