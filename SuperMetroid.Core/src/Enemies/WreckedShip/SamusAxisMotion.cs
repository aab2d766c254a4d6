/*
 * Samus motion along one axis; Still is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.WreckedShip;

public enum SamusAxisMotion
{
    Still,
    TowardLarger,
    TowardSmaller
}
