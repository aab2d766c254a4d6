namespace SuperMetroid.AssetExtraction.Frontend.Intro;

/// <summary>Names numeric tile references in the opening-narration font tiling.</summary>
internal static partial class IntroNarrationGlyphTileDefinitions
{
	/// <summary>
	/// Letters fill tiles 0-25 and digits 26-35, so punctuation starts at 36.
	/// </summary>
	internal const int UppercaseATile = 0, DigitZeroTile = 26, BlankTile = 47;

	internal const int PeriodTile = 36, CommaTile = 37, ApostropheTile = 39, ExclamationTile = 42;
}
