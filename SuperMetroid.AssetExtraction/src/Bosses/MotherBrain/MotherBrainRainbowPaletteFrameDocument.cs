using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>One installed frame of Mother Brain's rainbow or grey palettes: her body's colours and her back legs'.</summary>
[StateGraph]
public sealed partial record MotherBrainRainbowPaletteFrameDocument
{
    public required PaletteRgb5[] Body { get; init; }

    public required PaletteRgb5[] Legs { get; init; }
}
