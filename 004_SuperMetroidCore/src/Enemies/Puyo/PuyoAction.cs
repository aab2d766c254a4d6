namespace SuperMetroid.Core.Enemies.Puyo;

internal enum PuyoAction
{
    Falling,
    Grounded,
    Rising
}
