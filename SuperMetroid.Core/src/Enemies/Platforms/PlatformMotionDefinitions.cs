
/*
 * Holds a platform's resting depth, one below its placement.
 */
namespace SuperMetroid.Core.Enemies.Platforms;

internal static partial class PlatformMotionDefinitions
{
    internal const int RestingDepthBelowPlacement = 1;
}
