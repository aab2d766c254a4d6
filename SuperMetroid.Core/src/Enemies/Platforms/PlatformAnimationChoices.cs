/*
 * Maps a platform's kind, vertical art and facing to the animation segment it should play.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Platforms;

internal static partial class PlatformAnimationChoices {
    /// <summary>
    /// Missing combinations throw KeyNotFoundException from the dictionary indexer.
    /// </summary>
    internal static PlatformSegment SelectAnimation(
        PlatformKind kind,
        PlatformVerticalArt art,
        HorizontalDirection direction) =>
        PlatformAnimationDefinitions.Animations[new PlatformPose(kind, art, direction)];
}
