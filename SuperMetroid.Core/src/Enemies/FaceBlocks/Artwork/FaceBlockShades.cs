/*
 * Links the four face block glow levels to their picture keys, so that glow animation frames can
 * be turned into shades for drawing.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.FaceBlocks.Artwork;

internal static partial class FaceBlockShades
{
    private static readonly IdentityTable<FaceBlockGlowLevel, string> GlowKeys = new(
        new Dictionary<FaceBlockGlowLevel, string>
        {
            [FaceBlockGlowLevel.Dimmest] = "face-block-glow-Dimmest",
            [FaceBlockGlowLevel.Dim] = "face-block-glow-Dim",
            [FaceBlockGlowLevel.Bright] = "face-block-glow-Bright",
            [FaceBlockGlowLevel.Brightest] = "face-block-glow-Brightest"
        });

    /// <summary>
    /// Builds a shade from the level's key, with 0 as its second value.
    /// </summary>
    internal static PictureShade Glow(FaceBlockGlowLevel level) =>
        new(GlowKeys[level], 0);
}
