using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;
using System.IO;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>Assembled hurt-flash color state for the complete Samus palette.</summary>
public sealed partial class InstalledSamusHurtColors : IStateGraphNode
{
    private readonly RgbColor[] hurt, intro;

    internal InstalledSamusHurtColors(RgbColor[] hurt, RgbColor[] intro)
    {
        this.hurt = Complete(hurt, nameof(hurt));
        this.intro = Complete(intro, nameof(intro));
    }

    /// <summary>
    /// GrayFlash reads the intro table.
    /// </summary>
    public RgbColor Resolve(SamusHurtColorVariant variant, int index)
    {
        var colours = variant switch
        {
            SamusHurtColorVariant.HurtFlash => hurt,
            SamusHurtColorVariant.GrayFlash => intro,
            _ => throw new System.ArgumentOutOfRangeException(nameof(variant))
        };
        // The unsigned cast makes negative indexes fail the same bound check.
        if ((uint)index >= colours.Length) throw new System.ArgumentOutOfRangeException(nameof(index));
        return colours[index];
    }

    private static RgbColor[] Complete(RgbColor[] colours, string name)
    {
        // Exactly sixteen colours are required. The array is copied so the caller cannot alter the
        // stored table.
        if (colours.Length != 16)
            throw new InvalidDataException($"Samus {name} palette requires 16 colors.");
        return (RgbColor[])colours.Clone();
    }
}
