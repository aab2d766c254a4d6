/*
 * Puyo's three actions; Falling is 0, so default reads as Falling.
 */
namespace SuperMetroid.Core.Enemies.Puyo;

public enum PuyoAction
{
    Falling,
    Grounded,
    Rising
}
