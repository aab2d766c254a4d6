/*
 * Constants naming the Ceres door tile image and colour files and fixing their character count and
 * byte size.
 */
namespace SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;

public static partial class CeresDoorVisualFormat {
	public const string TilesFileName = "ceres-door-tiles.png";
	public const string ColorsFileName = "ceres-door-colors.json";
	public const int CharacterCount = 32;
	public const int CharacterBytes = 1024;
}
