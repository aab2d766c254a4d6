namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum WallSpacePirateClimbDirection
{
    Down,
    Up
}
