/*
 * Puyo airborne movement kinds; Dropped is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Puyo;

public enum PuyoAirborneMovement
{
    Dropped,
    Dropping,
    GiantHop,
    NormalBigHop,
    NormalLongHop,
    NormalShortHop
}
