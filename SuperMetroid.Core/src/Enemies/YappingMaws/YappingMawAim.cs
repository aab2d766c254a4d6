/*
 * Eight yapping maw aim directions, alphabetical; Down is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.YappingMaws;

public enum YappingMawAim
{
    Down,
    DownLeft,
    DownRight,
    Left,
    Right,
    Up,
    UpLeft,
    UpRight
}
