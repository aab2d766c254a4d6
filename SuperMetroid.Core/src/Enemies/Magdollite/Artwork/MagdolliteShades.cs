/*
 * Turns a Magdollite glow into a picture shade by looking up the asset key for one of four glows,
 * always with shade index 0.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Magdollite.Artwork;

internal static partial class MagdolliteShades
{
    private static readonly FrozenDictionary<MagdolliteGlow, string> GlowKeys =
        new Dictionary<MagdolliteGlow, string>
        {
            [MagdolliteGlow.OnBrightestColour] = "magdollite-glow-OnBrightestColour",
            [MagdolliteGlow.OnDarkestColour] = "magdollite-glow-OnDarkestColour",
            [MagdolliteGlow.OnSecondDarkestColour] = "magdollite-glow-OnSecondDarkestColour",
            [MagdolliteGlow.OnSecondBrightestColour] = "magdollite-glow-OnSecondBrightestColour",
        }.ToFrozenDictionary();

    internal static PictureShade Glow(MagdolliteGlow glow)
    {
        // A glow value missing from GlowKeys makes the frozen dictionary indexer throw
        // KeyNotFoundException, not return a default shade.
        return new(GlowKeys[glow], 0);
    }
}
