/*
 * Fixed counts for the Mother Brain rainbow palette layout, declared const so uses compile them
 * in.
 */
namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using Core = SuperMetroid.Core;

public static partial class MotherBrainRainbowPaletteGeometry
{
    public const int ColorCount = 15, GreyFrameCount = 8, BeamCycleColorCount = 38,
        DrainedColors = 15, RevivalColors = 13, BackLegCount = 5, FakeDeathColors = 3;
}
