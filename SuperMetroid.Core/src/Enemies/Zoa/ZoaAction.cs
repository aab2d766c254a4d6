/*
 * Zoa's three actions; Rising is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Zoa;

public enum ZoaAction
{
    Rising,
    Shooting,
    WaitForSamus
}
