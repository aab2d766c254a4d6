/*
 * Defines one assembly-internal constant for sprite colour math.
 */
namespace SuperMetroid.AssetExtraction.Artwork;

internal static partial class SpriteColourMathDefinitions
{
	internal const int FirstSetTakingColourMath = 4;
}
