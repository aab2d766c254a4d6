/*
 * Two tile colour depths; FourColours is zero and so is the default.
 */
namespace SuperMetroid.AssetExtraction.Frontend;
internal enum TileInkDepth { FourColours, SixteenColours }
