namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>
/// The committed wire form of Mother Brain's per-damage-state palettes: every
/// <see cref="Core.Bosses.MotherBrain.MotherBrainHealthBand"/> keyed by
/// <c>Key</c>, each holding 15-colour body and rear-leg sets.
/// </summary>
public sealed partial record MotherBrainHealthPaletteDocument
{
    /// <summary>
    /// Read rejects any value other than MotherBrainHealthPaletteFile.Version.
    /// </summary>
    public required int Version { get; init; }
    public required Dictionary<string, MotherBrainBodyColoursDocument> HealthBands { get; init; }
}
