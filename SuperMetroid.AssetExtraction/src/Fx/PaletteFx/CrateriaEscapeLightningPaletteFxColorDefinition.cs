/*
 * Pairs a colour effect identity with colour frames built from it at a given colours-per-frame
 * count. The internal constructor means only this assembly creates definitions, such as the two
 * fixed instances below.
 */
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

/// <summary>
/// Palette colour definitions shared by Crateria's escape lightning flashes.
/// </summary>
public sealed partial class CrateriaEscapeLightningPaletteFxColorDefinition
{
    internal CrateriaEscapeLightningPaletteFxColorDefinition(ColourEffectId effect, int colorsPerFrame)
    {
        Effect = effect;
        // Get-only properties are set once here, so a definition never changes after construction.
        ColorFrames = PaletteFxColorFrames.Of(effect, colorsPerFrame);
    }

    public ColourEffectId Effect { get; }

    public PaletteFxColorFrames ColorFrames { get; }
}

public static partial class CrateriaEscapeLightningPaletteFxColorDefinitions
{
    /// <summary>
    /// The second argument is colours per frame: 11 here, 5 for the sky flicker.
    /// </summary>
    internal static readonly CrateriaEscapeLightningPaletteFxColorDefinition CrateriaEscapeYellowLightning =
        new(ColourEffectId.CrateriaEscapeYellowLightning, 11);

    internal static readonly CrateriaEscapeLightningPaletteFxColorDefinition ParlorEscapeSkyFlicker =
        new(ColourEffectId.ParlorEscapeSkyFlicker, 5);
}
