/*
 * Wall space pirate climb direction; Down is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

public enum WallSpacePirateClimbDirection
{
    Down,
    Up
}
