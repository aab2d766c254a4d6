/*
 * Ninja space pirate start post side; Left is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum NinjaSpacePirateStartPost
{
    Left,
    Right
}
