/*
 * Single ghost segment; Floating is 0, the only and default value.
 */
namespace SuperMetroid.Core.Enemies.WreckedShip;

internal enum WreckedShipGhostSegment
{
    Floating
}
