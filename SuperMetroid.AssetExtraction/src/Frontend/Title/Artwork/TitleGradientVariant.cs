namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;

/// <summary>
/// Presentation-ready title logo palette variant.
/// </summary>
public sealed partial record TitleGradientVariant
{
	/// <summary>
	/// Stops are kept in the order given; nothing here sorts or checks them.
	/// </summary>
	public required TitleGradientStop[] Stops { get; init; }
}
