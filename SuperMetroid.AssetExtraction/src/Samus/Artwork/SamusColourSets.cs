/*
 * Shared size constants that the palette classes check their colour arrays against.
 */
namespace SuperMetroid.AssetExtraction.Samus.Artwork;

public static partial class SamusColourSets
{
    public const int ColoursPerSet = 16;
    public const int HyperBeamColours = 8;
    public const int HyperBeamCycleFrames = 10;
}
