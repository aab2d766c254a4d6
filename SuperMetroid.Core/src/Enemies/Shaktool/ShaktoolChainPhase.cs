/*
 * Two Shaktool chain phases; Curling is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Shaktool;

internal enum ShaktoolChainPhase
{
    Curling,
    Straightening
}
