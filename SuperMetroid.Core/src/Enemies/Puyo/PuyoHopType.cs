/*
 * Nine Puyo hop types, alphabetical; BigBounce is 0 and default.
 */
namespace SuperMetroid.Core.Enemies.Puyo;

public enum PuyoHopType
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
