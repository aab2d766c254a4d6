/*
 * Holds the single shared length of each face block glow frame.
 */
namespace SuperMetroid.Core.Enemies.FaceBlocks;

internal static partial class FaceBlockGlowDefinitions
{
    internal const int FrameDuration = 16;
}
