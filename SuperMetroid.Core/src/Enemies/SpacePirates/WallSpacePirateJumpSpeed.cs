/*
 * Two wall space pirate jump speeds; Fast is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum WallSpacePirateJumpSpeed
{
    Fast,
    Slow
}
