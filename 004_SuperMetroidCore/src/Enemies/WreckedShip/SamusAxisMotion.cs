namespace SuperMetroid.Core.Enemies.WreckedShip;

internal enum SamusAxisMotion
{
    Still,
    TowardLarger,
    TowardSmaller
}
