namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>The Super Metroid colour-format invariants shared by hurt flashes.</summary>
public static partial class SamusHurtColorFormat
{
    /// <summary>
    /// Colours in one hurt-flash palette, the same value as ColoursPerSet.
    /// </summary>
    public const int ColorsPerPalette = 16;
}
