/*
 * Colour counts for Mother Brain room colour sets, used when installing their rows.
 */
namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using Core = SuperMetroid.Core;

public static partial class MotherBrainRoomColorGeometry
{
    public const int SliceColors = 12, PhaseTwoColors = 15, InitialColors = 15,
        RecoveryLightsSliceColors = 14;
}
