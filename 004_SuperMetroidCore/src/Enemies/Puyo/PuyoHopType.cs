namespace SuperMetroid.Core.Enemies.Puyo;

internal enum PuyoHopType
{
    BigBounce,
    DroppedBig,
    DroppedSmall,
    Dropping,
    Giant,
    NormalBig,
    NormalLong,
    NormalSmall,
    SmallBounce
}
