namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>One pixel of movement along a Botwoon path. The names after UpLeft are the same moves under the names the route tables give them.</summary>
internal enum BotwoonPathStep
{
    Up,
    UpRight,
    Right,
    DownRight,
    Down,
    DownLeft,
    Left,
    UpLeft,
    InL = Left,
    InD = Down,
    InU = Up,
    SpeedR = Right,
    ComboR = UpRight,
    ComboL = UpLeft,
}
