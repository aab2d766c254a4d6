/*
 * Tile indices at which the font and the Japanese blank tiles start.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Intro;

internal static partial class IntroTileSetDefinitions
{
	internal const int FontFirstTile = 0;
	internal const int JapaneseBlankFirstTile = 48;
}
