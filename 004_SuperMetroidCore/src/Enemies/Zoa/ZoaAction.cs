namespace SuperMetroid.Core.Enemies.Zoa;

internal enum ZoaAction
{
    Rising,
    Shooting,
    WaitForSamus
}
