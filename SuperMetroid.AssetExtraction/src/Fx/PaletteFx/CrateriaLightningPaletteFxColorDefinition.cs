namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

/// <summary>
/// Palette colour definitions for the shared Crateria lightning effect records.
/// </summary>
public sealed partial class CrateriaLightningPaletteFxColorDefinition
{
    /// <summary>
    /// Outside this assembly no instance can be created, and ColorFrames must be set at creation.
    /// </summary>
    internal CrateriaLightningPaletteFxColorDefinition()
    {
    }

    public required PaletteFxColorFrames ColorFrames { get; init; }
}

public static partial class CrateriaLightningPaletteFxColorDefinitions
{
    public static CrateriaLightningPaletteFxColorDefinition Surface { get; } = new()
    {
        ColorFrames = PaletteFxColorFrames.Of(Core.Fx.ColourEffects.ColourEffectId.CrateriaLightning, 8)
    };
}
