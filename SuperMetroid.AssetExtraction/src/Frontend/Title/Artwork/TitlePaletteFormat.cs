namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;

/// <summary>Serialized palette metadata.</summary>
public static partial class TitlePaletteFormat
{
	/// <summary>Output file name.</summary>
	public const string FileName = "title-palette.json";

	/// <summary>Current output schema version.</summary>
	public const int Version = 3;
}
