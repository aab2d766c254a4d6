/*
 * Names the stages a Botwoon body passes through, from appearing to landing.
 */
namespace SuperMetroid.Core.Bosses.Botwoon;

internal enum BotwoonBodyPhase
{
    Appearing,
    BeginDying,
    DyingDelay,
    Falling,
    Landed
}
