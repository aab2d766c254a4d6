/*
 * Names two motions for Kraid's rocks; Flying is zero and so is the default value.
 */
namespace SuperMetroid.Core.Bosses.Kraid;

internal enum KraidRockMotion
{
    Flying,
    CeilingRockFalling,
}
