/*
 * Separates the ending logo into a Background layer and a Sprites layer.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
internal enum EndingLogoLayer { Background, Sprites }
