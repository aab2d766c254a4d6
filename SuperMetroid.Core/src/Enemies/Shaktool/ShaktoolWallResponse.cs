/*
 * Two Shaktool wall responses; ReverseOrbit is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Shaktool;

internal enum ShaktoolWallResponse
{
    ReverseOrbit,
    TurnEndForEnd
}
