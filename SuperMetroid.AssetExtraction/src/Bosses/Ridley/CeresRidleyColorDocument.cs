/*
 * Holds Ceres Ridley's colour tables as plain RGB5 palette arrays: the extractor fills it and
 * CeresRidleyColorFile serialises it and checks it on read, including the fade rows, health rows
 * and Baby Metroid shades.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley;

using SuperMetroid.AssetExtraction.Artwork;

/// <summary>The Ceres Ridley colour JSON source document.</summary>
[StateGraph]
public sealed partial record class CeresRidleyColorDocument
{
    public required int Version { get; init; }
    public required PaletteRgb5[] Start { get; init; }
    public required PaletteRgb5[][] EyeFade { get; init; }
    public required PaletteRgb5[][] BodyFade { get; init; }
    /// <summary>
    /// Keys are health band keys, and each row holds 14 colours.
    /// </summary>
    public required Dictionary<string, PaletteRgb5[]> Health { get; init; }
    public required PaletteRgb5[][] Alarm { get; init; }
    public required PaletteRgb5[] RetreatBg { get; init; }
    public required PaletteRgb5[] RetreatShared { get; init; }
    public required CeresBabyShadeColorsDocument BabyShades { get; init; }
}
