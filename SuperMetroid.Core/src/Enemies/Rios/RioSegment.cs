/*
 * Five Rio segments; HangingWingbeat is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Rios;

internal enum RioSegment
{
    HangingWingbeat,
    SwoopCooldown,
    SwoopLoop,
    SwoopOpening,
    TuckedWingbeat
}
