/*
 * Two pirate laser speeds; Fast is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum PirateLaserSpeed
{
    Fast,
    Slow
}
