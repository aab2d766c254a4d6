namespace SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork;

/////<summary>The Version-2 format of Botwoon's health-band color catalog.</summary>
public static partial class BotwoonColorFormat
{
	///<summary>The file name of Botwoon's color catalog.</summary>
	public const string FileName = "botwoon-colors.json";

	public const int Version = 2;

	/// <summary>
	/// Colours in one health band's row, passed to the catalog's row check.
	/// </summary>
	public const int ColorsPerPalette = 16;
}
