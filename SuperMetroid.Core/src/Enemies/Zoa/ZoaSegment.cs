/*
 * Four Zoa segments by facing; FacingLeftRising is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Zoa;

internal enum ZoaSegment
{
    FacingLeftRising,
    FacingLeftShooting,
    FacingRightRising,
    FacingRightShooting
}
