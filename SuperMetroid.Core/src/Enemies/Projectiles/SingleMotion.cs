/*
 * One-member motion enum; Moving is 0, also the default value.
 */
namespace SuperMetroid.Core.Enemies.Projectiles;

internal enum SingleMotion
{
    Moving
}
