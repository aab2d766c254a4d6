namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum WallSpacePirateAction
{
    Attacking,
    Climbing,
    WallJumping
}
