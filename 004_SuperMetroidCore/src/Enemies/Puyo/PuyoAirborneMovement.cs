namespace SuperMetroid.Core.Enemies.Puyo;

internal enum PuyoAirborneMovement
{
    Dropped,
    Dropping,
    GiantHop,
    NormalBigHop,
    NormalLongHop,
    NormalShortHop
}
