/*
 * Wall space pirate's three actions; Attacking is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

public enum WallSpacePirateAction
{
    Attacking,
    Climbing,
    WallJumping
}
