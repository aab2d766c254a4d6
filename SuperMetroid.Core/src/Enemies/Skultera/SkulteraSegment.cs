/*
 * Four Skultera segments by direction; SwimmingLeft is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Skultera;

internal enum SkulteraSegment
{
    SwimmingLeft,
    SwimmingRight,
    TurningLeft,
    TurningRight
}
