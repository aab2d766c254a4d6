/*
 * Four Waver segments by facing; SpinningFacingLeft is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Waver;

internal enum WaverSegment
{
    SpinningFacingLeft,
    SpinningFacingRight,
    SteadyFacingLeft,
    SteadyFacingRight
}
