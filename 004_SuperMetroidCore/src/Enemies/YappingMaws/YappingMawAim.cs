namespace SuperMetroid.Core.Enemies.YappingMaws;

internal enum YappingMawAim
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
